/*
 * Asks for information about node NodeId in the revision tree given by Id and Handle; it holds
 * only plain values, so Dispose is empty.
 */
namespace LoreVcs.Types.Args;

public struct LoreRevisionTreeNodeInfoArgs : IDisposable
{
    private ulong id;
    private LoreRevisionTree handle;
    private uint node_id;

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

    public uint NodeId
    {
        get => node_id;
        set => node_id = value;
    }

    public void Dispose()
    {

    }
}
