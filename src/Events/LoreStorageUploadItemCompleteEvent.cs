using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

// Maps a Rust struct that is passed inside event, field by field, in the same order. They are also blittable types!s
[StructLayout(LayoutKind.Sequential)]
internal struct _LoreStorageUploadItemCompleteEventData
{
    /// <summary>
    /// Layout must match the native struct field by field; changing a type here corrupts every
    /// later field.
    /// </summary>
    private ulong id;
    private LoreAddress address;
    /// <summary>
    /// One-byte flag read with Convert.ToBoolean, so 0 is false and any other value is true.
    /// </summary>
    private byte already_durable;           // '{bool}' as u8...
    private LoreErrorCode error_code;
    
    public ulong Id => id;

    public LoreAddress Address => address;

    public bool AlreadyDurable => Convert.ToBoolean(already_durable);

    public LoreErrorCode ErrorCode => error_code;
}


public sealed class LoreStorageUploadItemCompleteEventDataFFI : IDisposable
{
    // pointer to the native memory this object wraps: no need to free it, since it has already
    // been allocated by the Rust library, and will be de allocated right after this object is
    // not needed anymore.
    private unsafe _LoreStorageUploadItemCompleteEventData* loreEvent;
    private bool disposed;
    
    // Construct the wrapper directly from the native memory pointer
    private unsafe LoreStorageUploadItemCompleteEventDataFFI(_LoreStorageUploadItemCompleteEventData* input)
    {
        loreEvent = input;
    }
    
    // We are using the special C# support 'unsafe' that allow us to use raw pointers: it is ok
    // for us to create a wrapper starting from the raw pointer, because it has already been checked
    // by the Rust code, and it is a valid pointer to our data
    internal static unsafe LoreStorageUploadItemCompleteEventDataFFI From(_LoreStorageUploadItemCompleteEventData* input)
        => new LoreStorageUploadItemCompleteEventDataFFI(input);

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

    public unsafe LoreAddress Address
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->Address;
        }
    }

    public unsafe bool AlreadyDurable
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->AlreadyDurable;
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
    public LoreStorageUploadItemCompleteEventData Clone()
    {
        // Throws if called after Dispose or on a null pointer, so a copy is only taken from live
        // data.
        VerifyPropertyAccess();
        
        // Address is cloned; the other fields are plain values copied as is.
        return new LoreStorageUploadItemCompleteEventData
        {
            Id = Id,
            Address = Address.Clone(),
            AlreadyDurable = AlreadyDurable,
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
public sealed class LoreStorageUploadItemCompleteEventData : LoreEvent
{
    public ulong Id { get; set; }

    public LoreAddress Address { get; set; }

    /// <summary>
    /// Copied from the native flag; the result keeps no link to native memory.
    /// </summary>
    public bool AlreadyDurable { get; set; }

    public LoreErrorCode ErrorCode { get; set; }
    
    public LoreStorageUploadItemCompleteEventData()
        : base(LoreEventTag.STORAGE_UPLOAD_ITEM_COMPLETE)
    {
    }
}
