/*
 * Holds a path array, a branch string wrapper and a byte flag. The setters dispose the array or
 * wrapper they replace, Dispose disposes those two fields, and Purge stores true as 1.
 */
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Args;

[StructLayout(LayoutKind.Sequential)]
public struct LoreFileResetToLastMergedArgs : IDisposable
{
    private LoreStringArray paths;
    private LoreString branch;
    private byte purge;
    public string[]? Paths { get => LoreStringArray.ToNative(paths); set { paths.Dispose(); paths = (LoreStringArray)value!; } }
    public string? Branch { get => LoreString.ToNative(branch); set { branch.Dispose(); branch = (LoreString)value!; } }
    public bool Purge { get => Convert.ToBoolean(purge); set => purge = Convert.ToByte(value); }
    public void Dispose()
    {
        paths.Dispose();
        branch.Dispose();
    }
}
