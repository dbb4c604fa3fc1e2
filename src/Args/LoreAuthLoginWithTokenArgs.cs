/*
 * Holds four string wrappers in sequential layout, each set from a managed string through the
 * LoreString cast. Every setter disposes the field's previous wrapper before assigning, and
 * Dispose disposes all four.
 */
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Args;

[StructLayout(LayoutKind.Sequential)]
public struct LoreAuthLoginWithTokenArgs : IDisposable
{
    private LoreString remote_url;
    private LoreString token;
    private LoreString token_type;
    private LoreString auth_url;
    
    public string RemoteUrl { get => LoreString.ToNative(remote_url); set { remote_url.Dispose(); remote_url = (LoreString)value; } }
    public string Token { get => LoreString.ToNative(token); set { token.Dispose(); token = (LoreString)value; } }
    public string TokenType { get => LoreString.ToNative(token_type); set { token_type.Dispose(); token_type = (LoreString)value; } }
    public string AuthUrl { get => LoreString.ToNative(auth_url); set { auth_url.Dispose(); auth_url = (LoreString)value; } }

    /// <summary>
    /// Run once nothing reads the struct any more, because the getters read the same fields this
    /// disposes.
    /// </summary>
    public void Dispose()
    {
        remote_url.Dispose();
        token.Dispose();
        token_type.Dispose();
        auth_url.Dispose();
    }
}
