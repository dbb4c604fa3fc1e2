/*
 * Interleaves string wrappers and byte flags in a fixed layout order: branch, message, a flag,
 * link, a second flag. Setters dispose a replaced wrapper before storing the new one, and Dispose
 * disposes the branch, message and link wrappers.
 */
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Args;

[StructLayout(LayoutKind.Sequential)]
public struct LoreBranchMergeStartArgs : IDisposable
{
    private LoreString branch;
    private LoreString message;
    /// <summary>
    /// A byte between two string wrappers; sequential layout may insert padding after it to align
    /// the next field.
    /// </summary>
    private byte no_commit;
    private LoreString link;
    private byte ignore_links;
    public string? Branch { get => LoreString.ToNative(branch); set { branch.Dispose(); branch = (LoreString)value!; } }
    public string? Message { get => LoreString.ToNative(message); set { message.Dispose(); message = (LoreString)value!; } }
    public bool NoCommit { get => Convert.ToBoolean(no_commit); set => no_commit = Convert.ToByte(value); }
    public string? Link { get => LoreString.ToNative(link); set { link.Dispose(); link = (LoreString)value!; } }
    public bool IgnoreLinks { get => Convert.ToBoolean(ignore_links); set => ignore_links = Convert.ToByte(value); }
    public void Dispose()
    {
        branch.Dispose();
        message.Dispose();
        link.Dispose();
    }
}
