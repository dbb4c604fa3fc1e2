/*
 * Holds three arrays for setting repository metadata: keys, values and formats, each kept in its
 * own native wrapper and converted on every get and set. Each setter disposes the previous wrapper
 * before storing the new one, so reassigning a property does not keep the old array. Dispose
 * releases all three wrappers in turn.
 */
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Args;

public struct LoreRepositoryMetadataSetArgs : IDisposable
{
    private LoreStringArray keys;
    private LoreStringArray values;
    private LoreMetadataTypeArray formats;

    public string[] Keys
    {
        get => LoreStringArray.ToNative(keys);
        set
        {
            keys.Dispose();
            keys = (LoreStringArray)value;
        }
    }

    public string[] Values
    {
        get => LoreStringArray.ToNative(values);
        set
        {
            values.Dispose();
            values = (LoreStringArray)value;
        }
    }

    public LoreMetadataType[] Formats
    {
        get => LoreMetadataTypeArray.ToNative(formats);
        set
        {
            formats.Dispose();
            formats = (LoreMetadataTypeArray)value;
        }
    }

    public void Dispose()
    {
        keys.Dispose();
        values.Dispose();
        formats.Dispose();
    }
}
