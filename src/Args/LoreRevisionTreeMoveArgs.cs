/*
 * Moves node NodeId under DestinationParentId with the new name DstName, inside the revision tree
 * given by Id and Handle. DstName is held as a LoreString and converted to string on each get. Its
 * setter releases the previous value before storing the new one, and Dispose releases the current
 * value.
 */
namespace LoreVcs.Types.Args;

public struct LoreRevisionTreeMoveArgs : IDisposable
{
    private ulong id;
    private LoreRevisionTree handle;
    private uint node_id;
    private uint destination_parent_id;
    private LoreString dst_name;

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

    public uint DestinationParentId
    {
        get => destination_parent_id;
        set => destination_parent_id = value;
    }

    public string DstName
    {
        get => LoreString.ToNative(dst_name);
        set
        {
            dst_name.Dispose();
            dst_name = (LoreString)value;
        }
    }

    public void Dispose()
    {
        dst_name.Dispose();
    }
}
