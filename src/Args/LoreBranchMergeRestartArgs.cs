/*
 * Wraps a list of paths in sequential layout; the Paths setter disposes what it replaces, and
 * Dispose disposes the current array wrapper.
 */
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Args;

[StructLayout(LayoutKind.Sequential)]
public struct LoreBranchMergeRestartArgs : IDisposable
{
    private LoreStringArray paths;
    public string[]? Paths { get => LoreStringArray.ToNative(paths); set { paths.Dispose(); paths = (LoreStringArray)value!; } }
    public void Dispose()
    {
        paths.Dispose();
    }
}
