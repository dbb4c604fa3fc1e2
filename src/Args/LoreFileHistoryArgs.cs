/*
 * Holds path, revision and branch string wrappers followed by two uint values. Setters dispose a
 * replaced wrapper; Dispose disposes the three wrappers, and Length and Depth are plain copies of
 * their fields.
 */
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Args;

[StructLayout(LayoutKind.Sequential)]
public struct LoreFileHistoryArgs : IDisposable
{
    private LoreString path;
    private LoreString revision;
    private LoreString branch;
    private uint length;
    private uint depth;
    public string? Path { get => LoreString.ToNative(path); set { path.Dispose(); path = (LoreString)value!; } }
    public string? Revision { get => LoreString.ToNative(revision); set { revision.Dispose(); revision = (LoreString)value!; } }
    public string? Branch { get => LoreString.ToNative(branch); set { branch.Dispose(); branch = (LoreString)value!; } }
    public uint Length { get => length; set => length = value; }
    public uint Depth { get => depth; set => depth = value; }
    public void Dispose()
    {
        path.Dispose();
        revision.Dispose();
        branch.Dispose();
    }
}
