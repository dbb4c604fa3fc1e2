/*
 * Holds from and to path string wrappers in sequential layout; each setter disposes the replaced
 * wrapper first, and Dispose disposes both fields.
 */
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Args;

[StructLayout(LayoutKind.Sequential)]
public struct LoreFileStageMoveArgs : IDisposable
{
    private LoreString from_path;
    private LoreString to_path;
    public string? FromPath { get => LoreString.ToNative(from_path); set { from_path.Dispose(); from_path = (LoreString)value!; } }
    public string? ToPath { get => LoreString.ToNative(to_path); set { to_path.Dispose(); to_path = (LoreString)value!; } }
    public void Dispose()
    {
        from_path.Dispose();
        to_path.Dispose();
    }
}
