/*
 * Holds a URL string wrapper and a byte flag in sequential layout; Dispose disposes only the
 * string field, since the byte owns nothing.
 */
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Args;

[StructLayout(LayoutKind.Sequential)]
public struct LoreAuthLoginInteractiveArgs : IDisposable
{
    private LoreString remote_url;
    private byte no_browser;
    
    public string RemoteUrl { get => LoreString.ToNative(remote_url); set { remote_url.Dispose(); remote_url = (LoreString)value; } }
    public bool NoBrowser { get => Convert.ToBoolean(no_browser); set => no_browser = Convert.ToByte(value); }
    
    public void Dispose()
    {
        remote_url.Dispose();
    }
}
