/*
 * Holds a path array, a revision wrapper and two byte flags. The array and wrapper setters dispose
 * what they replace, Dispose disposes those two fields, and the flags store true as 1 and false as
 * 0.
 */
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Args;

[StructLayout(LayoutKind.Sequential)]
public struct LoreFileInfoArgs : IDisposable
{
    private LoreStringArray paths;
    private LoreString revision;
    private byte local;
    private byte filtered;
    public string[]? Paths { get => LoreStringArray.ToNative(paths); set { paths.Dispose(); paths = (LoreStringArray)value!; } }
    public string? Revision { get => LoreString.ToNative(revision); set { revision.Dispose(); revision = (LoreString)value!; } }
    public bool Local { get => Convert.ToBoolean(local); set => local = Convert.ToByte(value); }
    public bool Filtered { get => Convert.ToBoolean(filtered); set => filtered = Convert.ToByte(value); }
    public void Dispose()
    {
        paths.Dispose();
        revision.Dispose();
    }
}
