/*
 * Exposes the count from a restore-file-end event. The internal struct mirrors the native record,
 * and the FFI wrapper reads it through a borrowed pointer after a disposed-or-null check. Clone
 * copies it into a managed LoreRevisionRestoreFileEndEventData tagged REVISION_RESTORE_FILE_END.
 */
using System;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

internal struct _LoreRevisionRestoreFileEndEventData
{
    /// <summary>
    /// Pointer-sized: 4 bytes in a 32-bit process and 8 in a 64-bit one, so the native field must
    /// also be pointer-sized.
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

public sealed class LoreRevisionRestoreFileEndEventDataFFI : IDisposable {
    
    private unsafe _LoreRevisionRestoreFileEndEventData* loreEvent;

    private bool disposed;

    private unsafe LoreRevisionRestoreFileEndEventDataFFI(_LoreRevisionRestoreFileEndEventData* input)
    {
        loreEvent = input;
    }
    
    internal static unsafe LoreRevisionRestoreFileEndEventDataFFI From(_LoreRevisionRestoreFileEndEventData* input) {
        return new LoreRevisionRestoreFileEndEventDataFFI(input);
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

    
    public LoreRevisionRestoreFileEndEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreRevisionRestoreFileEndEventData
        {
            Count = Count
            
        };
    }
    
    /// <summary>
    /// Marks the wrapper unusable without releasing the native memory it points to.
    /// </summary>
    public void Dispose()
    {
        disposed = true;
    }
}

public sealed class LoreRevisionRestoreFileEndEventData : LoreEvent {

    public nuint Count { get; set; }

    public LoreRevisionRestoreFileEndEventData()
        : base(LoreEventTag.REVISION_RESTORE_FILE_END) {
    }
}
