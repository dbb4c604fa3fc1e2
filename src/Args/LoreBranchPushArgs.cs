/*
 * Holds a branch string wrapper and a byte flag; Dispose disposes the wrapper, and
 * FastForwardMerge stores true as 1 and false as 0.
 */
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Args;

[StructLayout(LayoutKind.Sequential)]
public struct LoreBranchPushArgs : IDisposable
{
    private LoreString branch;
    private byte fast_forward_merge;
    public string? Branch { get => LoreString.ToNative(branch); set { branch.Dispose(); branch = (LoreString)value!; } }
    public bool FastForwardMerge { get => Convert.ToBoolean(fast_forward_merge); set => fast_forward_merge = Convert.ToByte(value); }
    public void Dispose()
    {
        branch.Dispose();
    }
}
