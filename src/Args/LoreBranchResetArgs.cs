/*
 * Holds revision and then branch string wrappers; the setters dispose the wrapper they replace,
 * and Dispose disposes both in declaration order.
 */
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Args;

[StructLayout(LayoutKind.Sequential)]
public struct LoreBranchResetArgs : IDisposable
{
    private LoreString revision;
    private LoreString branch;
    public string? Revision { get => LoreString.ToNative(revision); set { revision.Dispose(); revision = (LoreString)value!; } }
    public string? Branch { get => LoreString.ToNative(branch); set { branch.Dispose(); branch = (LoreString)value!; } }
    public void Dispose()
    {
        revision.Dispose();
        branch.Dispose();
    }
}
