/*
 * Wraps a pointer to a native metadata-item completion event so that handler code can read its id,
 * address, fragment and error code, and copy them into a managed event object. From builds the
 * wrapper. Each getter and Clone calls VerifyPropertyAccess before dereferencing the pointer, and
 * Dispose marks the wrapper unusable. Clone must therefore run before Dispose if the data is
 * needed later.
 */
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

public sealed class LoreStorageGetMetadataItemCompleteEventDataFFI : IDisposable
{
    private unsafe _LoreStorageGetMetadataItemCompleteEventData* loreEvent;
    private bool disposed;
    
    private unsafe LoreStorageGetMetadataItemCompleteEventDataFFI(_LoreStorageGetMetadataItemCompleteEventData* input)
    {
        loreEvent = input;
    }
    
    internal static unsafe LoreStorageGetMetadataItemCompleteEventDataFFI From(_LoreStorageGetMetadataItemCompleteEventData* input)
        => new LoreStorageGetMetadataItemCompleteEventDataFFI(input);

    private unsafe void VerifyPropertyAccess()
    {
        // A null pointer and a disposed wrapper are treated the same way: every getter and Clone
        // throws ObjectDisposedException.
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

    public unsafe LoreFragment Fragment
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->Fragment;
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

    public LoreStorageGetMetadataItemCompleteEventData Clone()
    {
        VerifyPropertyAccess();
        
        // Address and Fragment go through their own Clone calls, while Id and ErrorCode are copied
        // as plain values.
        return new LoreStorageGetMetadataItemCompleteEventData
        {
            Id = Id,
            Address = Address.Clone(),
            Fragment = Fragment.Clone(),
            ErrorCode = ErrorCode,
        };
    }

    public void Dispose()
    {
        // Only sets the flag, and the pointer is not freed here, so the native memory is never
        // released by this object.
        disposed = true;
    }
}

public sealed class LoreStorageGetMetadataItemCompleteEventData : LoreEvent
{
    public ulong Id { get; set; }

    public LoreAddress Address { get; set; }

    public LoreFragment Fragment { get; set; }

    public LoreErrorCode ErrorCode { get; set; }
    
    /// <summary>
    /// Tags the copy with STORAGE_GET_METADATA_ITEM_COMPLETE through the LoreEvent base
    /// constructor.
    /// </summary>
    public LoreStorageGetMetadataItemCompleteEventData()
        : base(LoreEventTag.STORAGE_GET_METADATA_ITEM_COMPLETE)
    {
    }
}
