/*
 * Asks for the children of node ParentNodeId in the revision tree given by Id and Handle; it holds
 * only plain values, so Dispose is empty.
 */
namespace LoreVcs.Types.Args;

public struct LoreRevisionTreeListChildrenArgs : IDisposable
{
    private ulong id;
    private LoreRevisionTree handle;
    private uint parent_node_id;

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

    public uint ParentNodeId
    {
        get => parent_node_id;
        set => parent_node_id = value;
    }

    public void Dispose()
    {

    }
}
