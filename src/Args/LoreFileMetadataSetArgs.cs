/*
 * Holds five array wrappers in sequential layout: paths, keys, values, LoreMetadataType formats
 * and uint entries. Each property turns a managed array into its wrapper with a cast and reads it
 * back through that wrapper's ToNative. Setters dispose the wrapper they replace, and Dispose
 * disposes all five.
 */
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Args;

[StructLayout(LayoutKind.Sequential)]
public struct LoreFileMetadataSetArgs : IDisposable
{
    private LoreStringArray paths;
    private LoreStringArray keys;
    private LoreStringArray values;
    private LoreMetadataTypeArray formats;
    private LoreUint32Array entries;
    
    public string[]? Paths { get => LoreStringArray.ToNative(paths); set { paths.Dispose(); paths = (LoreStringArray)value!; } }
    public string[]? Keys { get => LoreStringArray.ToNative(keys); set { keys.Dispose(); keys = (LoreStringArray)value!; } }
    public string[]? Values { get => LoreStringArray.ToNative(values); set { values.Dispose(); values = (LoreStringArray)value!; } }
    public LoreMetadataType[]? Formats { get => LoreMetadataTypeArray.ToNative(formats); set { formats.Dispose(); formats = (LoreMetadataTypeArray)value!; } }
    public uint[]? Entries { get => LoreUint32Array.ToNative(entries); set { entries.Dispose(); entries = (LoreUint32Array)value!; } }
    
    public void Dispose()
    {
        paths.Dispose();
        keys.Dispose();
        values.Dispose();
        formats.Dispose();
        entries.Dispose();
    }
}
