/*
 * Holds one byte flag in a sequential-layout struct, read and written as a bool; Dispose has
 * nothing to release.
 */
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Args;

[StructLayout(LayoutKind.Sequential)]
public struct LoreAuthClearArgs : IDisposable
{
    private byte _unused;
    public bool Unused { get => Convert.ToBoolean(_unused); set => _unused = Convert.ToByte(value); }
    public void Dispose()
    {
    }
}
