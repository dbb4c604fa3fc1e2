/*
 * Holds a single branch string wrapper, which the setter disposes on replacement and Dispose
 * disposes at the end.
 */
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Args;

[StructLayout(LayoutKind.Sequential)]
public struct LoreBranchInfoArgs : IDisposable
{
    private LoreString branch;

    public string? Branch { get => LoreString.ToNative(branch); set { branch.Dispose(); branch = (LoreString)value!; } }

    public void Dispose()
    {
        branch.Dispose();
    }
}
