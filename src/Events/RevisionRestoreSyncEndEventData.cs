/*
 * Exposes the count of a restore-sync-end event. The internal struct mirrors the native record,
 * and the FFI wrapper reads it through a borrowed pointer after a disposed-or-null check. Clone
 * copies it into a managed LoreRevisionRestoreSyncEndEventData tagged REVISION_RESTORE_SYNC_END.
 */
using System;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

internal struct _LoreRevisionRestoreSyncEndEventData
{
    /// <summary>
    /// Pointer-sized: 4 bytes in a 32-bit process and 8 in a 64-bit one, so the native field must
    /// match that width.
    /// </summary>
    private nuint count;
    
    public nuint Count 
    {
        get 
        {
            return count;
        }
    }
}

public sealed class LoreRevisionRestoreSyncEndEventDataFFI : IDisposable {
    
    private unsafe _LoreRevisionRestoreSyncEndEventData* loreEvent;

    private bool disposed;

    private unsafe LoreRevisionRestoreSyncEndEventDataFFI(_LoreRevisionRestoreSyncEndEventData* input)
    {
        loreEvent = input;
    }
    
    internal static unsafe LoreRevisionRestoreSyncEndEventDataFFI From(_LoreRevisionRestoreSyncEndEventData* input) {
        return new LoreRevisionRestoreSyncEndEventDataFFI(input);
    }
    
    /// <summary>
    /// Throws ObjectDisposedException after Dispose or for a null pointer, before Count or Clone
    /// dereferences it.
    /// </summary>
    private unsafe void VerifyPropertyAccess()
    {
        if (disposed || loreEvent == null)
        {
            throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }
    
    public unsafe nuint Count
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->Count;
        }
    }

    
    public LoreRevisionRestoreSyncEndEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreRevisionRestoreSyncEndEventData
        {
            Count = Count
            
        };
    }
    
    /// <summary>
    /// Marks the wrapper unusable without freeing the memory it points to.
    /// </summary>
    public void Dispose()
    {
        disposed = true;
    }
}

public sealed class LoreRevisionRestoreSyncEndEventData : LoreEvent {

    public nuint Count { get; set; }

    public LoreRevisionRestoreSyncEndEventData()
        : base(LoreEventTag.REVISION_RESTORE_SYNC_END) {
    }
}
