/*
 * Holds revision, path and key string wrappers in that layout order; each setter disposes the
 * wrapper it replaces, and Dispose disposes all three.
 */
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Args;

[StructLayout(LayoutKind.Sequential)]
public struct LoreFileMetadataGetArgs : IDisposable
{
    private LoreString revision;
    private LoreString path;
    private LoreString key;
    public string? Revision { get => LoreString.ToNative(revision); set { revision.Dispose(); revision = (LoreString)value!; } }
    public string? Path { get => LoreString.ToNative(path); set { path.Dispose(); path = (LoreString)value!; } }
    public string? Key { get => LoreString.ToNative(key); set { key.Dispose(); key = (LoreString)value!; } }
    public void Dispose()
    {
        revision.Dispose();
        path.Dispose();
        key.Dispose();
    }
}
