/*
 * Holds one path string wrapper; the setter disposes the old wrapper first, and Dispose disposes
 * the current one.
 */
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Args;

[StructLayout(LayoutKind.Sequential)]
public struct LoreFileMetadataClearArgs : IDisposable
{
    private LoreString path;
    public string? Path { get => LoreString.ToNative(path); set { path.Dispose(); path = (LoreString)value!; } }
    public void Dispose()
    {
        path.Dispose();
    }
}
