/*
 * Exposes the fragments value of a restore-fragment-end event. The internal struct mirrors the
 * native record, and the FFI wrapper reads it through a borrowed pointer after a disposed-or-null
 * check. Clone copies it into a managed LoreRevisionRestoreFragmentEndEventData tagged
 * REVISION_RESTORE_FRAGMENT_END.
 */
using System;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

internal struct _LoreRevisionRestoreFragmentEndEventData
{
    /// <summary>
    /// A single 8-byte field at offset 0, read straight from native memory.
    /// </summary>
    private ulong fragments;
    
    public ulong Fragments 
    {
        get 
        {
            return fragments;
        }
    }
}

public sealed class LoreRevisionRestoreFragmentEndEventDataFFI : IDisposable {
    
    private unsafe _LoreRevisionRestoreFragmentEndEventData* loreEvent;

    private bool disposed;

    private unsafe LoreRevisionRestoreFragmentEndEventDataFFI(_LoreRevisionRestoreFragmentEndEventData* input)
    {
        loreEvent = input;
    }
    
    internal static unsafe LoreRevisionRestoreFragmentEndEventDataFFI From(_LoreRevisionRestoreFragmentEndEventData* input) {
        return new LoreRevisionRestoreFragmentEndEventDataFFI(input);
    }
    
    /// <summary>
    /// Throws before any dereference once disposed or when the pointer is null.
    /// </summary>
    private unsafe void VerifyPropertyAccess()
    {
        if (disposed || loreEvent == null)
        {
            throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }
    
    public unsafe ulong Fragments
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->Fragments;
        }
    }

    
    public LoreRevisionRestoreFragmentEndEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreRevisionRestoreFragmentEndEventData
        {
            Fragments = Fragments
            
        };
    }
    
    /// <summary>
    /// Flag only; the native record stays owned by whoever passed the pointer to From.
    /// </summary>
    public void Dispose()
    {
        disposed = true;
    }
}

public sealed class LoreRevisionRestoreFragmentEndEventData : LoreEvent {

    public ulong Fragments { get; set; }

    public LoreRevisionRestoreFragmentEndEventData()
        : base(LoreEventTag.REVISION_RESTORE_FRAGMENT_END) {
    }
}
