/*
 * Holds branch and key string wrappers; each setter disposes the old wrapper before storing the
 * new one, and Dispose disposes both.
 */
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Args;

[StructLayout(LayoutKind.Sequential)]
public struct LoreBranchMetadataGetArgs : IDisposable
{
    private LoreString branch;
    private LoreString key;
    public string? Branch { get => LoreString.ToNative(branch); set { branch.Dispose(); branch = (LoreString)value!; } }
    public string? Key { get => LoreString.ToNative(key); set { key.Dispose(); key = (LoreString)value!; } }
    public void Dispose()
    {
        branch.Dispose();
        key.Dispose();
    }
}
