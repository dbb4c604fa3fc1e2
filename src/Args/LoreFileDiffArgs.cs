/*
 * Holds a path array, source and target revision wrappers, three byte flags and a uint line count
 * in sequential layout. Wrapper setters dispose what they replace; Dispose disposes the array and
 * both revision wrappers, and the value fields need no cleanup.
 */
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Args;

[StructLayout(LayoutKind.Sequential)]
public struct LoreFileDiffArgs : IDisposable
{
    private LoreStringArray paths;
    private LoreString source_revision;
    private LoreString target_revision;
    private byte diff3;
    /// <summary>
    /// Unsigned 32-bit count passed through unchanged; padding after the preceding byte makes this
    /// field start on a four-byte boundary.
    /// </summary>
    private uint context_lines;
    private byte ignore_whitespace_eol;
    private byte ignore_whitespace_inline;
    public string[]? Paths { get => LoreStringArray.ToNative(paths); set { paths.Dispose(); paths = (LoreStringArray)value!; } }
    public string? SourceRevision { get => LoreString.ToNative(source_revision); set { source_revision.Dispose(); source_revision = (LoreString)value!; } }
    public string? TargetRevision { get => LoreString.ToNative(target_revision); set { target_revision.Dispose(); target_revision = (LoreString)value!; } }
    public bool Diff3 { get => Convert.ToBoolean(diff3); set => diff3 = Convert.ToByte(value); }
    public uint ContextLines { get => context_lines; set => context_lines = value; }
    public bool IgnoreWhitespaceEol { get => Convert.ToBoolean(ignore_whitespace_eol); set => ignore_whitespace_eol = Convert.ToByte(value); }
    public bool IgnoreWhitespaceInline { get => Convert.ToBoolean(ignore_whitespace_inline); set => ignore_whitespace_inline = Convert.ToByte(value); }
    public void Dispose()
    {
        paths.Dispose();
        source_revision.Dispose();
        target_revision.Dispose();
    }
}
