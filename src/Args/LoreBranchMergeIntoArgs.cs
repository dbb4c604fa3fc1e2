/*
 * Mixes string wrappers, a LoreContext field and a byte flag in sequential layout. The string
 * setters dispose the old wrapper before storing the cast of the new value, while BranchId assigns
 * the field directly. Dispose disposes the three string wrappers and the LoreContext.
 */
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Args;

[StructLayout(LayoutKind.Sequential)]
public struct LoreBranchMergeIntoArgs : IDisposable
{
    private LoreString branch;
    private LoreContext branch_id;
    private LoreString message;
    private LoreString link;
    private byte ignore_links;
    public string? Branch { get => LoreString.ToNative(branch); set { branch.Dispose(); branch = (LoreString)value!; } }
    public LoreContext BranchId { get => branch_id; set => branch_id = value; }
    public string? Message { get => LoreString.ToNative(message); set { message.Dispose(); message = (LoreString)value!; } }
    public string? Link { get => LoreString.ToNative(link); set { link.Dispose(); link = (LoreString)value!; } }
    /// <summary>
    /// Any nonzero byte reads back as true; setting false writes 0.
    /// </summary>
    public bool IgnoreLinks { get => Convert.ToBoolean(ignore_links); set => ignore_links = Convert.ToByte(value); }
    public void Dispose()
    {
        branch.Dispose();
        branch_id.Dispose();
        message.Dispose();
        link.Dispose();
    }
}
