/*
 * Holds path and revision string wrappers; the setters dispose the replaced wrapper first, and
 * Dispose disposes both.
 */
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Args;

[StructLayout(LayoutKind.Sequential)]
public struct LoreFileMetadataListArgs : IDisposable
{
    private LoreString path;
    private LoreString revision;
    
    public string? Path { get => LoreString.ToNative(path); set { path.Dispose(); path = (LoreString)value!; } }
    public string? Revision { get => LoreString.ToNative(revision); set { revision.Dispose(); revision = (LoreString)value!; } }
    
    public void Dispose()
    {
        path.Dispose();
        revision.Dispose();
    }
}
