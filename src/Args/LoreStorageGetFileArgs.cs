/*
 * Pairs a store handle with file-get items kept in a native array wrapper. The Items setter
 * releases the old wrapper before storing the new one, and Dispose releases it but not the handle.
 */
namespace LoreVcs.Types.Args;

public struct LoreStorageGetFileArgs : IDisposable
{
    private LoreStore handle;
    private LoreStorageGetFileItemArray items;

    public LoreStore Handle
    {
        get => handle;
        set => handle = value;
    }

    public LoreStorageGetFileItem[] Items
    {
        get => LoreStorageGetFileItemArray.ToNative(items);
        set
        {
            items.Dispose();
            items = (LoreStorageGetFileItemArray)value;
        }
    }

    public void Dispose()
    {
        items.Dispose();
    }
}
