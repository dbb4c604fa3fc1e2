/*
 * Pairs a store handle with upload items kept in a native array wrapper. The Items setter releases
 * the old wrapper before storing the new one, and Dispose releases it but not the handle.
 */
namespace LoreVcs.Types.Args;

public struct LoreStorageUploadArgs : IDisposable
{
    private LoreStore handle;
    private LoreStorageUploadItemArray items;

    public LoreStore Handle
    {
        get => handle;
        set => handle = value;
    }

    public LoreStorageUploadItem[] Items
    {
        get => LoreStorageUploadItemArray.ToNative(items);
        set
        {
            items.Dispose();
            items = (LoreStorageUploadItemArray)value;
        }
    }

    public void Dispose()
    {
        items.Dispose();
    }
}
