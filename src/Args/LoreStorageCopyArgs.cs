/*
 * Pairs a store handle with copy items kept in a native array wrapper. The Items setter releases
 * the old wrapper first, and Dispose releases the current wrapper but never the handle.
 */
namespace LoreVcs.Types.Args;

public struct LoreStorageCopyArgs : IDisposable
{
    private LoreStore handle;
    private LoreStorageCopyItemArray items;

    public LoreStore Handle
    {
        get => handle;
        set => handle = value;
    }

    public LoreStorageCopyItem[] Items
    {
        get => LoreStorageCopyItemArray.ToNative(items);
        set
        {
            items.Dispose();
            items = (LoreStorageCopyItemArray)value;
        }
    }

    public void Dispose()
    {
        items.Dispose();
    }
}
