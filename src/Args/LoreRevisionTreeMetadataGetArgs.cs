/*
 * Asks for one metadata key on the revision tree given by Id and Handle. Key is a LoreString
 * converted on each access; its setter releases the old one first, and Dispose releases the
 * current one.
 */
namespace LoreVcs.Types.Args;

public struct LoreRevisionTreeMetadataGetArgs : IDisposable
{
    private ulong id;
    private LoreRevisionTree handle;
    private LoreString key;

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

    public void Dispose()
    {
        key.Dispose();
    }
}
