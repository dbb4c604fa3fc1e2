using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

// Maps a Rust struct that is passed inside event, field by field, in the same order. They are also blittable types!s
[StructLayout(LayoutKind.Sequential)]
internal struct _LoreRevisionTreeNodeInfoEventData
{
    /// <summary>
    /// Layout mirrors the native struct, ending with root_info; any mismatch misreads the trailing
    /// fields.
    /// </summary>
    private ulong id;
    private uint node_id;
    private LoreString name;
    private uint parent_id;
    private uint kind;
    private short mode;
    private ulong size;
    private LoreAddress address;
    private LoreContext file_id;
    private LoreRevisionTreeRootInfoData root_info;
    
    public ulong Id => id;

    public uint NodeId => node_id;

    /// <summary>
    /// Decoded from native memory on each read.
    /// </summary>
    public string Name => LoreString.ToNative(name);

    public uint ParentId => parent_id;

    public uint Kind => kind;

    public short Mode => mode;

    public ulong Size => size;

    public LoreAddress Address => address;

    public LoreContext FileId => file_id;

    public LoreRevisionTreeRootInfoData RootInfo => root_info;
}

// A wrapper class that exposes the properties of the LoreRevisionTreeNodeInfoEventData struct
// using properties that manually marshal the data when it is accessed. It is a readonly wrapper.
public sealed class LoreRevisionTreeNodeInfoEventDataFFI : IDisposable
{
    // pointer to the native memory this object wraps: no need to free it, since it has already
    // been allocated by the Rust library, and will be de allocated right after this object is
    // not needed anymore.
    private unsafe _LoreRevisionTreeNodeInfoEventData* loreEvent;
    private bool disposed;
    
    // Construct the wrapper directly from the native memory pointer
    private unsafe LoreRevisionTreeNodeInfoEventDataFFI(_LoreRevisionTreeNodeInfoEventData* input)
    {
        loreEvent = input;
    }
    
    // We are using the special C# support 'unsafe' that allow us to use raw pointers: it is ok
    // for us to create a wrapper starting from the raw pointer, because it has already been checked
    // by the Rust code, and it is a valid pointer to our data
    internal static unsafe LoreRevisionTreeNodeInfoEventDataFFI From(_LoreRevisionTreeNodeInfoEventData* input)
        => new LoreRevisionTreeNodeInfoEventDataFFI(input);

    /// <summary>
    /// Throws once disposed; reading Name, FileId or RootInfo afterwards would touch released
    /// memory.
    /// </summary>
    private unsafe void VerifyPropertyAccess()
    {
        // If we try to access the wrapped properties, the memory is not valid, so we throw a
        // custom exception to indicate that the wrapper has not been correctly handled
        if (disposed || loreEvent == null)
        {
            throw new ObjectDisposedException(
                $"LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }

    public unsafe ulong Id
    {
        get
        {
            // Calling this method will verify that the requested property is accessible
            VerifyPropertyAccess();
            
            return loreEvent->Id;
        }
    }

    public unsafe uint NodeId
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->NodeId;
        }
    }

    public unsafe string Name
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->Name;
        }
    }

    public unsafe uint ParentId
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->ParentId;
        }
    }

    public unsafe uint Kind
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->Kind;
        }
    }

    public unsafe short Mode
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->Mode;
        }
    }

    public unsafe ulong Size
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->Size;
        }
    }

    public unsafe LoreAddress Address
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->Address;
        }
    }

    public unsafe LoreContext FileId
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->FileId;
        }
    }

    public unsafe LoreRevisionTreeRootInfoData RootInfo
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->RootInfo;
        }
    }

    // The Clone method is useful to create a copy of all the internal data
    // in a different object that can live outside of the native callback.
    // This object will not be invalid after it has been used.
    public LoreRevisionTreeNodeInfoEventData Clone()
    {
        // Only checks validity; each property read below checks again.
        VerifyPropertyAccess();
        
        // FileId is copied out as bytes and Address cloned; RootInfo is cloned with its own author string.
        return new LoreRevisionTreeNodeInfoEventData
        {
            Id = Id,
            NodeId = NodeId,
            Name = Name,
            ParentId = ParentId,
            Kind = Kind,
            Mode = Mode,
            Size = Size,
            Address = Address.Clone(),
            FileId = FileId.Data,
            RootInfo = RootInfo.Clone()
        };
    }

    public void Dispose()
    {
        disposed = true;
        // loreEvent is still a valid pointer, but points to memory that will go out of scope
        // right after the callback, so the object cannot be used afterwards
    }
}

// Events that are not passed directly from C/C++/Rust functions have a custom object representation
public sealed class LoreRevisionTreeNodeInfoEventData : LoreEvent
{
    public ulong Id { get; set; }

    public uint NodeId { get; set; }

    public string Name { get; set; } = string.Empty;

    public uint ParentId { get; set; }

    public uint Kind { get; set; }

    public short Mode { get; set; }

    public ulong Size { get; set; }

    public LoreAddress Address { get; set; }

    /// <summary>
    /// Defaults to an empty array, never null.
    /// </summary>
    public byte[] FileId { get; set; } = [];

    public LoreRevisionTreeRootInfoData RootInfo { get; set; }
    
    public LoreRevisionTreeNodeInfoEventData()
        : base(LoreEventTag.REVISION_TREE_NODE_INFO)
    {
    }
}
