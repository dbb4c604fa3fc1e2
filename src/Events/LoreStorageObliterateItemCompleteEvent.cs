using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

// Maps a Rust struct that is passed inside event, field by field, in the same order. They are also blittable types!s
[StructLayout(LayoutKind.Sequential)]
internal struct _LoreStorageObliterateItemCompleteEventData
{
    /// <summary>
    /// Field order must match the native struct; the four flags sit between address and error_code
    /// as single bytes.
    /// </summary>
    private ulong id;
    private LoreAddress address;
    /// <summary>
    /// Stored as a byte because a native bool is one byte wide; any nonzero value reads as true.
    /// </summary>
    private byte local_success;           // '{bool}' as u8...
    private byte remote_success;          // '{bool}' as u8...
    private byte local_skipped;           // '{bool}' as u8...
    private byte remote_skipped;          // '{bool}' as u8...
    private LoreErrorCode error_code;
    
    public ulong Id => id;

    public LoreAddress Address => address;

    /// <summary>
    /// Convert.ToBoolean maps 0 to false and every other byte value to true.
    /// </summary>
    public bool LocalSuccess => Convert.ToBoolean(local_success);

    public bool RemoteSuccess => Convert.ToBoolean(remote_success);

    public bool LocalSkipped => Convert.ToBoolean(local_skipped);

    public bool RemoteSkipped => Convert.ToBoolean(remote_skipped);

    public LoreErrorCode ErrorCode => error_code;
}


public sealed class LoreStorageObliterateItemCompleteEventDataFFI : IDisposable
{
    // pointer to the native memory this object wraps: no need to free it, since it has already
    // been allocated by the Rust library, and will be de allocated right after this object is
    // not needed anymore.
    private unsafe _LoreStorageObliterateItemCompleteEventData* loreEvent;
    private bool disposed;
    
    // Construct the wrapper directly from the native memory pointer
    private unsafe LoreStorageObliterateItemCompleteEventDataFFI(_LoreStorageObliterateItemCompleteEventData* input)
    {
        loreEvent = input;
    }
    
    // We are using the special C# support 'unsafe' that allow us to use raw pointers: it is ok
    // for us to create a wrapper starting from the raw pointer, because it has already been checked
    // by the Rust code, and it is a valid pointer to our data
    internal static unsafe LoreStorageObliterateItemCompleteEventDataFFI From(_LoreStorageObliterateItemCompleteEventData* input)
        => new LoreStorageObliterateItemCompleteEventDataFFI(input);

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

    public unsafe bool LocalSuccess
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->LocalSuccess;
        }
    }

    public unsafe bool RemoteSuccess
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->RemoteSuccess;
        }
    }

    public unsafe bool LocalSkipped
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->LocalSkipped;
        }
    }

    public unsafe bool RemoteSkipped
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->RemoteSkipped;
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
    public LoreStorageObliterateItemCompleteEventData Clone()
    {
        // Validity is checked once before the copy; each property read below checks again.
        VerifyPropertyAccess();
        
        // Flags are copied as managed bools, and Address is cloned so the result outlives the
        // callback.
        return new LoreStorageObliterateItemCompleteEventData
        {
            Id = Id,
            Address = Address.Clone(),
            LocalSuccess = LocalSuccess,
            RemoteSuccess = RemoteSuccess,
            LocalSkipped = LocalSkipped,
            RemoteSkipped = RemoteSkipped,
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
public sealed class LoreStorageObliterateItemCompleteEventData : LoreEvent
{
    public ulong Id { get; set; }

    public LoreAddress Address { get; set; }

    /// <summary>
    /// Success and skipped are reported separately for local and remote storage, so each side can
    /// be read on its own.
    /// </summary>
    public bool LocalSuccess { get; set; }
    public bool RemoteSuccess { get; set; }
    public bool LocalSkipped { get; set; }
    public bool RemoteSkipped { get; set; }

    public LoreErrorCode ErrorCode { get; set; }

    public LoreStorageObliterateItemCompleteEventData()
        : base(LoreEventTag.STORAGE_OBLITERATE_ITEM_COMPLETE)
    {
    }
}
