/*
 * Holds a path array, a uint value and a byte flag; only the path array needs disposing, and its
 * setter disposes the old array first.
 */
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Args;

[StructLayout(LayoutKind.Sequential)]
public struct LoreFileStageArgs : IDisposable
{
    private LoreStringArray paths;
    private uint case_change;
    private byte scan;
    public string[]? Paths { get => LoreStringArray.ToNative(paths); set { paths.Dispose(); paths = (LoreStringArray)value!; } }
    public uint CaseChange { get => case_change; set => case_change = value; }
    public bool Scan { get => Convert.ToBoolean(scan); set => scan = Convert.ToByte(value); }
    public void Dispose()
    {
        paths.Dispose();
    }
}
