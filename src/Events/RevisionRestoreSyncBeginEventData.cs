/*
 * Exposes the count of a restore-sync-begin event. The internal struct mirrors the native record,
 * and the FFI wrapper reads it through a borrowed pointer after a disposed-or-null check. Clone
 * copies it into a managed LoreRevisionRestoreSyncBeginEventData tagged
 * REVISION_RESTORE_SYNC_BEGIN.
 */
using System;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

internal struct _LoreRevisionRestoreSyncBeginEventData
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

public sealed class LoreRevisionRestoreSyncBeginEventDataFFI : IDisposable {
    
    private unsafe _LoreRevisionRestoreSyncBeginEventData* loreEvent;

    private bool disposed;

    private unsafe LoreRevisionRestoreSyncBeginEventDataFFI(_LoreRevisionRestoreSyncBeginEventData* input)
    {
        loreEvent = input;
    }
    
    internal static unsafe LoreRevisionRestoreSyncBeginEventDataFFI From(_LoreRevisionRestoreSyncBeginEventData* input) {
        return new LoreRevisionRestoreSyncBeginEventDataFFI(input);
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

    
    public LoreRevisionRestoreSyncBeginEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreRevisionRestoreSyncBeginEventData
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

public sealed class LoreRevisionRestoreSyncBeginEventData : LoreEvent {

    public nuint Count { get; set; }

    public LoreRevisionRestoreSyncBeginEventData()
        : base(LoreEventTag.REVISION_RESTORE_SYNC_BEGIN) {
    }
}
