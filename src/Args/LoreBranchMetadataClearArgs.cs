/*
 * Holds a branch string wrapper and a string array of keys; the setters dispose what they replace,
 * and Dispose disposes both fields.
 */
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Args;

[StructLayout(LayoutKind.Sequential)]
public struct LoreBranchMetadataClearArgs : IDisposable
{
    private LoreString branch;
    private LoreStringArray keys;
    public string? Branch { get => LoreString.ToNative(branch); set { branch.Dispose(); branch = (LoreString)value!; } }
    public string[]? Keys { get => LoreStringArray.ToNative(keys); set { keys.Dispose(); keys = (LoreStringArray)value!; } }
    public void Dispose()
    {
        branch.Dispose();
        keys.Dispose();
    }
}
