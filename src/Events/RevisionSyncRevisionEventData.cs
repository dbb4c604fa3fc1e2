/*
 * Exposes one revision of a sync event: branch id, revision hash, revision number and merge and
 * conflict flags. The internal struct mirrors the native record, and the FFI wrapper reads it
 * through a borrowed pointer after a disposed-or-null check. Clone stores the branch and hash as
 * byte arrays and copies the number and flags as values. The result is a managed
 * LoreRevisionSyncRevisionEventData tagged REVISION_SYNC_REVISION.
 */
using System;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

/// <summary>
/// Only read through a pointer, so field order and types must match the native record; each id and
/// hash struct's size moves every offset after it.
/// </summary>
internal struct _LoreRevisionSyncRevisionEventData
{
    private LoreBranchId branch;
    private LoreHash revision;
    private ulong revision_number;
    /// <summary>
    /// Both flags are single bytes; Convert.ToBoolean makes 0 the only false value.
    /// </summary>
    private byte flag_merge;
    private byte flag_conflict;
    
    public LoreBranchId Branch 
    {
        get 
        {
            return branch;
        }
    }
    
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
    public bool FlagMerge
    {
        get
        {
            return Convert.ToBoolean(flag_merge);
        }
    }
    public bool FlagConflict
    {
        get
        {
            return Convert.ToBoolean(flag_conflict);
        }
    }
}

public sealed class LoreRevisionSyncRevisionEventDataFFI : IDisposable {
    
    /// <summary>
    /// Borrowed pointer that this class never allocates or frees; valid only while the native event
    /// lives.
    /// </summary>
    private unsafe _LoreRevisionSyncRevisionEventData* loreEvent;

    private bool disposed;
    
    private unsafe LoreRevisionSyncRevisionEventDataFFI(_LoreRevisionSyncRevisionEventData* input)
    {
        loreEvent = input;
    }
    
    internal static unsafe LoreRevisionSyncRevisionEventDataFFI From(_LoreRevisionSyncRevisionEventData* input) {
        return new LoreRevisionSyncRevisionEventDataFFI(input);
    }
    
    /// <summary>
    /// Guards all five properties and Clone; throws after Dispose or when From was given a null
    /// pointer.
    /// </summary>
    private unsafe void VerifyPropertyAccess()
    {
        if (disposed || loreEvent == null)
        {
            throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }
    
    public unsafe LoreBranchId Branch
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->Branch;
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
    public unsafe bool FlagMerge
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->FlagMerge;
        }
    }
    public unsafe bool FlagConflict
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->FlagConflict;
        }
    }

    
    /// <summary>
    /// Branch and Revision become their Data byte arrays, so the snapshot carries no native struct
    /// or pointer.
    /// </summary>
    public LoreRevisionSyncRevisionEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreRevisionSyncRevisionEventData
        {
            Branch = Branch.Data,
            Revision = Revision.Data,
            RevisionNumber = RevisionNumber,
            FlagMerge = FlagMerge,
            FlagConflict = FlagConflict
            
        };
    }
    
    /// <summary>
    /// Only sets the flag; native memory is left to its owner.
    /// </summary>
    public void Dispose()
    {
        disposed = true;
    }
}

public sealed class LoreRevisionSyncRevisionEventData : LoreEvent {

    /// <summary>
    /// Empty defaults keep a directly constructed instance free of null arrays.
    /// </summary>
    public byte[] Branch { get; set; }= [];
    public byte[] Revision { get; set; }= [];
    public ulong RevisionNumber { get; set; }
    public bool FlagMerge { get; set; }
    public bool FlagConflict { get; set; }

    public LoreRevisionSyncRevisionEventData()
        : base(LoreEventTag.REVISION_SYNC_REVISION) {
    }
}
