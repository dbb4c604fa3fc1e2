/*
 * Describes a node to add under ParentNodeId in the revision tree given by Id and Handle: its
 * name, kind, mode, size and content address. Name is kept as a LoreString and converted back to
 * string on each get. Dispose releases Name and Address but leaves Handle untouched.
 */
namespace LoreVcs.Types.Args;

public struct LoreRevisionTreeAddArgs : IDisposable
{
    private ulong id;
    private LoreRevisionTree handle;
    private uint parent_node_id;
    private LoreString name;
    private uint kind;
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

    public uint ParentNodeId
    {
        get => parent_node_id;
        set => parent_node_id = value;
    }

    public string Name
    {
        get => LoreString.ToNative(name);
        set
        {
            // The old LoreString is released before the new one is stored, so assigning Name twice
            // does not keep the first value.
            name.Dispose();
            name = (LoreString)value;
        }
    }

    public uint Kind
    {
        get => kind;
        set => kind = value;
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
        name.Dispose();
        address.Dispose();
    }
}
