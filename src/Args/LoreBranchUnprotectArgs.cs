/*
 * Holds one branch string wrapper; the setter disposes the previous wrapper first, and Dispose
 * disposes the current one.
 */
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Args;

[StructLayout(LayoutKind.Sequential)]
public struct LoreBranchUnprotectArgs : IDisposable
{
    private LoreString branch;

    public string? Branch { get => LoreString.ToNative(branch); set { branch.Dispose(); branch = (LoreString)value!; } }

    public void Dispose()
    {
        branch.Dispose();
    }
}
