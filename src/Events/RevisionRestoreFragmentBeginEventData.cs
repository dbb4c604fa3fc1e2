/*
 * Exposes the fragments value of a restore-fragment-begin event. The internal struct mirrors the
 * native record, and the FFI wrapper reads it through a borrowed pointer after a disposed-or-null
 * check. Clone copies it into a managed LoreRevisionRestoreFragmentBeginEventData tagged
 * REVISION_RESTORE_FRAGMENT_BEGIN.
 */
using System;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

internal struct _LoreRevisionRestoreFragmentBeginEventData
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

public sealed class LoreRevisionRestoreFragmentBeginEventDataFFI : IDisposable {
    
    private unsafe _LoreRevisionRestoreFragmentBeginEventData* loreEvent;

    private bool disposed;

    private unsafe LoreRevisionRestoreFragmentBeginEventDataFFI(_LoreRevisionRestoreFragmentBeginEventData* input)
    {
        loreEvent = input;
    }
    
    internal static unsafe LoreRevisionRestoreFragmentBeginEventDataFFI From(_LoreRevisionRestoreFragmentBeginEventData* input) {
        return new LoreRevisionRestoreFragmentBeginEventDataFFI(input);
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

    
    public LoreRevisionRestoreFragmentBeginEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreRevisionRestoreFragmentBeginEventData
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

public sealed class LoreRevisionRestoreFragmentBeginEventData : LoreEvent {

    public ulong Fragments { get; set; }

    public LoreRevisionRestoreFragmentBeginEventData()
        : base(LoreEventTag.REVISION_RESTORE_FRAGMENT_BEGIN) {
    }
}
