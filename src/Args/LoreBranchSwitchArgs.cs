/*
 * Holds branch and revision string wrappers followed by two byte flags. Setters dispose a replaced
 * wrapper before storing the new one; Dispose disposes the two wrappers, and the flags need no
 * cleanup.
 */
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Args;

[StructLayout(LayoutKind.Sequential)]
public struct LoreBranchSwitchArgs : IDisposable
{
    private LoreString branch;
    private LoreString revision;
    private byte reset;
    private byte bare;
    public string? Branch { get => LoreString.ToNative(branch); set { branch.Dispose(); branch = (LoreString)value!; } }
    public string? Revision { get => LoreString.ToNative(revision); set { revision.Dispose(); revision = (LoreString)value!; } }
    public bool Reset { get => Convert.ToBoolean(reset); set => reset = Convert.ToByte(value); }
    public bool Bare { get => Convert.ToBoolean(bare); set => bare = Convert.ToByte(value); }
    public void Dispose()
    {
        branch.Dispose();
        revision.Dispose();
    }
}
