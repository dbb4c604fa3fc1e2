/*
 * Sets one metadata key and value, with a numeric Format, on the revision tree given by Id and
 * Handle. Key and Value are LoreStrings that are converted on each get and set, and Dispose
 * releases both.
 */
namespace LoreVcs.Types.Args;

public struct LoreRevisionTreeMetadataSetArgs : IDisposable
{
    private ulong id;
    private LoreRevisionTree handle;
    private LoreString key;
    private LoreString value;
    private uint format;

    public ulong Id
    {
        get => id;
        set => id = value;
    }

    public LoreRevisionTree Handle
    {
        get => handle;
        set => handle = value;
    }

    public string Key
    {
        get => LoreString.ToNative(key);
        set
        {
            key.Dispose();
            key = (LoreString)value;
        }
    }

    public string Value
    {
        get => LoreString.ToNative(value);
        set
        {
            // The this. prefix selects the field, because inside this setter a bare value means
            // the incoming string.
            this.value.Dispose();
            this.value = (LoreString)value;
        }
    }

    public uint Format
    {
        get => format;
        set => format = value;
    }

    public void Dispose()
    {
        key.Dispose();
        value.Dispose();
    }
}
