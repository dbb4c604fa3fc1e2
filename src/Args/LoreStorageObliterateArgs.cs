/*
 * Pairs a store handle with obliterate items kept in a native array wrapper. The Items setter
 * releases the old wrapper before storing the new one, and Dispose releases it but not the handle.
 */
namespace LoreVcs.Types.Args;

public struct LoreStorageObliterateArgs : IDisposable
{
    private LoreStore handle;
    private LoreStorageObliterateItemArray items;

    public LoreStore Handle
    {
        get => handle;
        set => handle = value;
    }

    public LoreStorageObliterateItem[] Items
    {
        get => LoreStorageObliterateItemArray.ToNative(items);
        set
        {
            items.Dispose();
            items = (LoreStorageObliterateItemArray)value;
        }
    }

    public void Dispose()
    {
        items.Dispose();
    }
}
