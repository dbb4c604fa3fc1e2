/*
 * Pairs a store handle with file-put items kept in a native array wrapper. The Items setter
 * releases the old wrapper before storing the new one, and Dispose releases it but not the handle.
 */
namespace LoreVcs.Types.Args;

public struct LoreStoragePutFileArgs : IDisposable
{
    private LoreStore handle;
    private LoreStoragePutFileItemArray items;

    public LoreStore Handle
    {
        get => handle;
        set => handle = value;
    }

    public LoreStoragePutFileItem[] Items
    {
        get => LoreStoragePutFileItemArray.ToNative(items);
        set
        {
            items.Dispose();
            items = (LoreStoragePutFileItemArray)value;
        }
    }

    public void Dispose()
    {
        items.Dispose();
    }
}
