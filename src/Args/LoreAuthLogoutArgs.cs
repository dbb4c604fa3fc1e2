/*
 * Holds three string wrappers in a fixed layout order: URL, resource, user id. Setters dispose the
 * wrapper they replace first, and Dispose disposes all three.
 */
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Args;

[StructLayout(LayoutKind.Sequential)]
public struct LoreAuthLogoutArgs : IDisposable
{
    private LoreString auth_url;
    private LoreString resource;
    private LoreString user_id;
    
    public string AuthUrl { get => LoreString.ToNative(auth_url); set { auth_url.Dispose(); auth_url = (LoreString)value; } }
    public string Resource { get => LoreString.ToNative(resource); set { resource.Dispose(); resource = (LoreString)value; } }
    public string UserId { get => LoreString.ToNative(user_id); set { user_id.Dispose(); user_id = (LoreString)value; } }
    
    public void Dispose()
    {
        auth_url.Dispose();
        resource.Dispose();
        user_id.Dispose();
    }
}
