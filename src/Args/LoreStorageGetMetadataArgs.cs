/*
 * Pairs a store handle with metadata-get items kept in a native array wrapper. The Items setter
 * releases the old wrapper before storing the new one, and Dispose releases it but not the handle.
 */
namespace LoreVcs.Types.Args;

public struct LoreStorageGetMetadataArgs : IDisposable
{
    private LoreStore handle;
    private LoreStorageGetMetadataItemArray items;

    public LoreStore Handle
    {
        get => handle;
        set => handle = value;
    }

    public LoreStorageGetMetadataItem[] Items
    {
        get => LoreStorageGetMetadataItemArray.ToNative(items);
        set
        {
            items.Dispose();
            items = (LoreStorageGetMetadataItemArray)value;
        }
    }

    public void Dispose()
    {
        items.Dispose();
    }
}
