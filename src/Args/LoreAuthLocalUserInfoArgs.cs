/*
 * Holds an endpoint string wrapper, a string-array wrapper of user ids and a byte flag in
 * sequential layout. Each wrapper setter disposes the old value before storing the cast of the new
 * one, and Dispose disposes both wrapper fields.
 */
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Args;

[StructLayout(LayoutKind.Sequential)]
public struct LoreAuthLocalUserInfoArgs : IDisposable
{
    private LoreString auth_endpoint;
    private LoreStringArray user_ids;
    private byte with_token;
    
    public string? AuthEndpoint { get => LoreString.ToNative(auth_endpoint); set { auth_endpoint.Dispose(); auth_endpoint = (LoreString)value; } }
    public string[]? UserIds { get => LoreStringArray.ToNative(user_ids); set { user_ids.Dispose(); user_ids = (LoreStringArray)value; } }
    public bool WithToken { get => Convert.ToBoolean(with_token); set => with_token = Convert.ToByte(value); }
    
    public void Dispose()
    {
        auth_endpoint.Dispose();
        user_ids.Dispose();
    }
}
