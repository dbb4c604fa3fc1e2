/*
 * Names a revision tree to close by Id and Handle; it holds only plain values, so Dispose is
 * empty.
 */
namespace LoreVcs.Types.Args;

public struct LoreRevisionTreeCloseArgs : IDisposable
{
    private ulong id;
    private LoreRevisionTree handle;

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

    public void Dispose()
    {

    }
}
