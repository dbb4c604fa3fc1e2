/*
 * Exposes the revision hash and number of a restore-revision event. The internal struct mirrors
 * the native record, and the FFI wrapper reads it through a borrowed pointer after a
 * disposed-or-null check. Clone stores the hash as its Data byte array in a managed
 * LoreRevisionRestoreRevisionEventData tagged REVISION_RESTORE_REVISION.
 */
using System;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

internal struct _LoreRevisionRestoreRevisionEventData
{
    /// <summary>
    /// The hash struct comes first, so its size fixes the offset where revision_number starts; both
    /// must match the native record.
    /// </summary>
    private LoreHash revision;
    private ulong revision_number;
    
    public LoreHash Revision 
    {
        get 
        {
            return revision;
        }
    }
    public ulong RevisionNumber 
    {
        get 
        {
            return revision_number;
        }
    }
}

public sealed class LoreRevisionRestoreRevisionEventDataFFI : IDisposable {
    
    private unsafe _LoreRevisionRestoreRevisionEventData* loreEvent;

    private bool disposed;

    private unsafe LoreRevisionRestoreRevisionEventDataFFI(_LoreRevisionRestoreRevisionEventData* input)
    {
        loreEvent = input;
    }
    
    internal static unsafe LoreRevisionRestoreRevisionEventDataFFI From(_LoreRevisionRestoreRevisionEventData* input) {
        return new LoreRevisionRestoreRevisionEventDataFFI(input);
    }
    
    /// <summary>
    /// Throws ObjectDisposedException after Dispose or for a null pointer, before either property
    /// or Clone reads memory.
    /// </summary>
    private unsafe void VerifyPropertyAccess()
    {
        if (disposed || loreEvent == null)
        {
            throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }
    
    public unsafe LoreHash Revision
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->Revision;
        }
    }
    public unsafe ulong RevisionNumber
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->RevisionNumber;
        }
    }

    
    /// <summary>
    /// Revision is stored as its Data byte array, so the snapshot keeps neither a LoreHash nor a
    /// pointer.
    /// </summary>
    public LoreRevisionRestoreRevisionEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreRevisionRestoreRevisionEventData
        {
            Revision = Revision.Data,
            RevisionNumber = RevisionNumber
            
        };
    }
    
    /// <summary>
    /// Only sets the flag; the native record is left to its owner.
    /// </summary>
    public void Dispose()
    {
        disposed = true;
    }
}

public sealed class LoreRevisionRestoreRevisionEventData : LoreEvent {

    public byte[] Revision { get; set; }= [];
    public ulong RevisionNumber { get; set; }

    public LoreRevisionRestoreRevisionEventData()
        : base(LoreEventTag.REVISION_RESTORE_REVISION) {
    }
}
