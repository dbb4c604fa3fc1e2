using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

// Maps a Rust struct that is passed inside event, field by field, in the same order. They are also blittable types!s
[StructLayout(LayoutKind.Sequential)]
internal struct _LoreStorageCopyItemCompleteEventData
{
    /// <summary>
    /// Field order and types must match the native struct exactly; reordering or resizing any field
    /// shifts every field after it.
    /// </summary>
    private ulong id;
    private LorePartition source_partition;
    private LorePartition target_partition;
    private LoreAddress source_address;
    private LoreContext target_context;
    private LoreErrorCode error_code;
    
    public ulong Id => id;

    public LorePartition SourcePartition => source_partition;

    public LorePartition TargetPartition => target_partition;

    public LoreAddress SourceAddress => source_address;

    public LoreContext TargetContext => target_context;

    public LoreErrorCode ErrorCode => error_code;
}

// A wrapper class that exposes the properties of the LoreStorageCopyItemCompleteEventData struct
// using properties that manually marshal the data when it is accessed. It is a readonly wrapper.
public sealed class LoreStorageCopyItemCompleteEventDataFFI : IDisposable
{
    // pointer to the native memory this object wraps: no need to free it, since it has already
    // been allocated by the Rust library, and will be de allocated right after this object is
    // not needed anymore.
    private unsafe _LoreStorageCopyItemCompleteEventData* loreEvent;
    /// <summary>
    /// Set by Dispose; once true, all property reads throw ObjectDisposedException.
    /// </summary>
    private bool disposed;
    
    // Construct the wrapper directly from the native memory pointer
    private unsafe LoreStorageCopyItemCompleteEventDataFFI(_LoreStorageCopyItemCompleteEventData* input)
    {
        loreEvent = input;
    }
    
    // We are using the special C# support 'unsafe' that allow us to use raw pointers: it is ok
    // for us to create a wrapper starting from the raw pointer, because it has already been checked
    // by the Rust code, and it is a valid pointer to our data
    internal static unsafe LoreStorageCopyItemCompleteEventDataFFI From(_LoreStorageCopyItemCompleteEventData* input)
        => new LoreStorageCopyItemCompleteEventDataFFI(input);

    /// <summary>
    /// Guards each read, since the pointed-to memory is only valid inside the native callback.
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

    public unsafe LorePartition SourcePartition
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->SourcePartition;
        }
    }

    public unsafe LorePartition TargetPartition
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->TargetPartition;
        }
    }

    public unsafe LoreAddress SourceAddress
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->SourceAddress;
        }
    }

    public unsafe LoreContext TargetContext
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->TargetContext;
        }
    }

    public unsafe LoreErrorCode ErrorCode
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->ErrorCode;
        }
    }

    // The Clone method is useful to create a copy of all the internal data
    // in a different object that can live outside of the native callback.
    // This object will not be invalid after it has been used.
    public LoreStorageCopyItemCompleteEventData Clone()
    {
        // Checked up front so a stale wrapper fails before any partial copy is built.
        VerifyPropertyAccess();
        
        return new LoreStorageCopyItemCompleteEventData
        {
            Id = Id,
            SourcePartition = SourcePartition.Data,
            TargetPartition = TargetPartition.Data,
            SourceAddress = SourceAddress.Clone(),
            TargetContext = TargetContext.Data,
            ErrorCode = ErrorCode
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
public sealed class LoreStorageCopyItemCompleteEventData : LoreEvent
{
    public ulong Id { get; set; }

    /// <summary>
    /// Defaults to an empty array, never null, when built outside Clone.
    /// </summary>
    public byte[] SourcePartition { get; set; } = [];

    public byte[] TargetPartition { get; set; } = [];

    public LoreAddress SourceAddress { get; set; }

    public byte[] TargetContext { get; set; } = [];

    public LoreErrorCode ErrorCode { get; set; }
    
    public LoreStorageCopyItemCompleteEventData()
        : base(LoreEventTag.STORAGE_COPY_ITEM_COMPLETE)
    {
    }
}
