/*
 * Gives a new mode, size and content address for node NodeId in the revision tree named by Id and
 * Handle. Address is stored as given and is released by Dispose, while the Handle and the numeric
 * fields are left alone.
 */
namespace LoreVcs.Types.Args;

public struct LoreRevisionTreeModifyArgs : IDisposable
{
    private ulong id;
    private LoreRevisionTree handle;
    private uint node_id;
    private short mode;
    private ulong size;
    private LoreAddress address;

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

    public short Mode
    {
        get => mode;
        set => mode = value;
    }

    public ulong Size
    {
        get => size;
        set => size = value;
    }

    public LoreAddress Address
    {
        get => address;
        set => address = value;
    }

    public void Dispose()
    {
        address.Dispose();
    }
}
