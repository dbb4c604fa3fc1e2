/*
 * Holds source, target and path string wrappers followed by a byte flag; Dispose disposes the
 * three wrappers and leaves the byte alone.
 */
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Args;

[StructLayout(LayoutKind.Sequential)]
public struct LoreBranchDiffArgs : IDisposable
{
    private LoreString source;
    private LoreString target;
    private LoreString path;
    /// <summary>
    /// Kept as a byte so the field takes one byte in the layout, where a bool field would marshal
    /// as four bytes by default.
    /// </summary>
    private byte auto_resolve;

    public string? Source { get => LoreString.ToNative(source); set { source.Dispose(); source = (LoreString)value!; } }
    public string? Target { get => LoreString.ToNative(target); set { target.Dispose(); target = (LoreString)value!; } }
    public string? Path { get => LoreString.ToNative(path); set { path.Dispose(); path = (LoreString)value!; } }

    public bool AutoResolve { get => Convert.ToBoolean(auto_resolve); set => auto_resolve = Convert.ToByte(value); }

    public void Dispose()
    {
        source.Dispose();
        target.Dispose();
        path.Dispose();
    }
}
