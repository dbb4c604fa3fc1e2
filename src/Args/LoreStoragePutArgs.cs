/*
 * Pairs a store handle with put items kept in a native array wrapper. The Items setter releases
 * the old wrapper first, and Dispose releases the current wrapper but never the handle.
 */
namespace LoreVcs.Types.Args;

public struct LoreStoragePutArgs : IDisposable
{
    private LoreStore handle;
    private LoreStoragePutItemArray items;

    public LoreStore Handle
    {
        get => handle;
        set => handle = value;
    }

    public LoreStoragePutItem[] Items
    {
        get => LoreStoragePutItemArray.ToNative(items);
        set
        {
            items.Dispose();
            items = (LoreStoragePutItemArray)value;
        }
    }

    public void Dispose()
    {
        items.Dispose();
    }
}
