/*
 * Holds one byte flag in sequential layout; Archived writes 1 for true and 0 for false.
 */
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Args;

[StructLayout(LayoutKind.Sequential)]
public struct LoreBranchListArgs : IDisposable
{
    private byte archived;

    public bool Archived { get => Convert.ToBoolean(archived); set => archived = Convert.ToByte(value); }

    public void Dispose()
    {
    }
}
