/*
 * Holds a branch string wrapper and array wrappers for keys, values and LoreMetadataType formats,
 * in that layout order. Each setter disposes the wrapper it replaces before converting the new
 * managed value, and Dispose disposes all four fields.
 */
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Args;

[StructLayout(LayoutKind.Sequential)]
public struct LoreBranchMetadataSetArgs : IDisposable
{
    private LoreString branch;
    private LoreStringArray keys;
    private LoreStringArray values;
    private LoreMetadataTypeArray formats;
    public string? Branch { get => LoreString.ToNative(branch); set { branch.Dispose(); branch = (LoreString)value!; } }
    public string[]? Keys { get => LoreStringArray.ToNative(keys); set { keys.Dispose(); keys = (LoreStringArray)value!; } }
    public string[]? Values { get => LoreStringArray.ToNative(values); set { values.Dispose(); values = (LoreStringArray)value!; } }
    /// <summary>
    /// Follows the same dispose-then-replace pattern as Keys and Values, converting through
    /// LoreMetadataTypeArray.
    /// </summary>
    public LoreMetadataType[]? Formats { get => LoreMetadataTypeArray.ToNative(formats); set { formats.Dispose(); formats = (LoreMetadataTypeArray)value!; } }
    public void Dispose()
    {
        branch.Dispose();
        keys.Dispose();
        values.Dispose();
        formats.Dispose();
    }
}
