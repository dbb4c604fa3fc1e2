/*
 * Holds a link string wrapper and a byte flag; Dispose disposes only the wrapper, which the setter
 * also disposes before replacing it.
 */
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Args;

[StructLayout(LayoutKind.Sequential)]
public struct LoreBranchMergeAbortArgs : IDisposable
{
    private LoreString link;
    private byte ignore_links;
    public string? Link { get => LoreString.ToNative(link); set { link.Dispose(); link = (LoreString)value!; } }
    public bool IgnoreLinks { get => Convert.ToBoolean(ignore_links); set => ignore_links = Convert.ToByte(value); }
    public void Dispose()
    {
        link.Dispose();
    }
}
