/*
 * Holds branch, category and id string wrappers in sequential layout; each setter disposes the old
 * wrapper before storing the new one, and Dispose disposes all three.
 */
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Args;

[StructLayout(LayoutKind.Sequential)]
public struct LoreBranchCreateArgs : IDisposable
{
    private LoreString branch;
    private LoreString category;
    private LoreString id;

    /// <summary>
    /// The ! only silences the nullable warning; a null value still goes through the LoreString
    /// cast.
    /// </summary>
    public string? Branch { get => LoreString.ToNative(branch); set { branch.Dispose(); branch = (LoreString)value!; } }
    public string? Category { get => LoreString.ToNative(category); set { category.Dispose(); category = (LoreString)value!; } }
    public string? Id { get => LoreString.ToNative(id); set { id.Dispose(); id = (LoreString)value!; } }

    public void Dispose()
    {
        branch.Dispose();
        category.Dispose();
        id.Dispose();
    }
}
