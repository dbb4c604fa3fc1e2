/*
 * Exposes the two progress counters of a restore-fragment progress event. The internal struct
 * mirrors the native record, and the FFI wrapper reads it through a borrowed pointer, checking on
 * each read that it is neither disposed nor null. Clone copies both counters into a managed
 * LoreRevisionRestoreFragmentProgressEventData tagged REVISION_RESTORE_FRAGMENT_PROGRESS, which
 * can be kept after the wrapper is disposed.
 */
using System;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

internal struct _LoreRevisionRestoreFragmentProgressEventData
{
    /// <summary>
    /// Two 8-byte fields at offsets 0 and 8; swapping their order would swap what Complete and
    /// Count return.
    /// </summary>
    private ulong complete;
    private ulong count;
    
    public ulong Complete 
    {
        get 
        {
            return complete;
        }
    }
    public ulong Count 
    {
        get 
        {
            return count;
        }
    }
}

public sealed class LoreRevisionRestoreFragmentProgressEventDataFFI : IDisposable {
    
    private unsafe _LoreRevisionRestoreFragmentProgressEventData* loreEvent;

    private bool disposed;

    private unsafe LoreRevisionRestoreFragmentProgressEventDataFFI(_LoreRevisionRestoreFragmentProgressEventData* input)
    {
        loreEvent = input;
    }
    
    internal static unsafe LoreRevisionRestoreFragmentProgressEventDataFFI From(_LoreRevisionRestoreFragmentProgressEventData* input) {
        return new LoreRevisionRestoreFragmentProgressEventDataFFI(input);
    }
    
    /// <summary>
    /// Guards both properties and Clone, so a disposed wrapper or null pointer throws instead of
    /// being dereferenced.
    /// </summary>
    private unsafe void VerifyPropertyAccess()
    {
        if (disposed || loreEvent == null)
        {
            throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }
    
    public unsafe ulong Complete
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->Complete;
        }
    }
    public unsafe ulong Count
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->Count;
        }
    }

    
    /// <summary>
    /// Copies both values unchanged; Complete 30 and Count 120, for example, stay 30 and 120, and
    /// no ratio or bound is computed here.
    /// </summary>
    public LoreRevisionRestoreFragmentProgressEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreRevisionRestoreFragmentProgressEventData
        {
            Complete = Complete,
            Count = Count
            
        };
    }
    
    /// <summary>
    /// Only sets the flag; the native record is not freed.
    /// </summary>
    public void Dispose()
    {
        disposed = true;
    }
}

public sealed class LoreRevisionRestoreFragmentProgressEventData : LoreEvent {

    public ulong Complete { get; set; }
    public ulong Count { get; set; }

    public LoreRevisionRestoreFragmentProgressEventData()
        : base(LoreEventTag.REVISION_RESTORE_FRAGMENT_PROGRESS) {
    }
}
