/*
 * Pairs a store handle with get items kept in a native array wrapper. The Items setter releases
 * the old wrapper first, and Dispose releases the current wrapper but never the handle.
 */
namespace LoreVcs.Types.Args;

public struct LoreStorageGetArgs : IDisposable
{
    private LoreStore handle;
    private LoreStorageGetItemArray items;

    public LoreStore Handle
    {
        get => handle;
        set => handle = value;
    }

    public LoreStorageGetItem[] Items
    {
        get => LoreStorageGetItemArray.ToNative(items);
        set
        {
            items.Dispose();
            items = (LoreStorageGetItemArray)value;
        }
    }

    public void Dispose()
    {
        items.Dispose();
    }
}
