/*
 * Wraps a list of paths; the Paths setter disposes the old array wrapper, and Dispose disposes the
 * current one.
 */
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Args;

[StructLayout(LayoutKind.Sequential)]
public struct LoreFileUnstageArgs : IDisposable
{
    private LoreStringArray paths;
    public string[]? Paths { get => LoreStringArray.ToNative(paths); set { paths.Dispose(); paths = (LoreStringArray)value!; } }
    public void Dispose()
    {
        paths.Dispose();
    }
}
