/*
 * Exposes the target of a revision sync. It carries the remote and branch names, the repository
 * and branch ids, and source and target revisions, each a hash and a number, plus latest and local
 * flags. The internal struct mirrors the native record and decodes the two strings on each read.
 * The FFI wrapper reads it through a borrowed pointer, checking before every read that it is not
 * disposed and the pointer is not null. Clone converts ids and hashes to byte arrays and strings
 * to managed strings in a LoreRevisionSyncTargetEventData tagged REVISION_SYNC_TARGET.
 */
using System;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

/// <summary>
/// Read only through a pointer, so these ten fields must keep the native order and types; a change
/// in any one shifts every later offset.
/// </summary>
internal struct _LoreRevisionSyncTargetEventData
{
    /// <summary>
    /// Stored natively and turned into managed strings only by the Remote and BranchName getters.
    /// </summary>
    private LoreString remote;
    private LoreRepositoryId repository;
    private LoreBranchId branch;
    private LoreString branch_name;
    private LoreHash source_revision;
    private ulong source_revision_number;
    private LoreHash target_revision;
    private ulong target_revision_number;
    /// <summary>
    /// Both flags are single bytes; any nonzero value reads as true.
    /// </summary>
    private byte is_latest;
    private byte local;
    
    public string Remote 
    {
        get 
        {
            // Calls LoreString.ToNative on every access; BranchName behaves the same way.
            return LoreString.ToNative(remote);
        }
    }
    
    public LoreRepositoryId Repository 
    {
        get 
        {
            return repository;
        }
    }
    
    public LoreBranchId Branch 
    {
        get 
        {
            return branch;
        }
    }
    
    public string BranchName 
    {
        get 
        {
            return LoreString.ToNative(branch_name);
        }
    }
    
    public LoreHash SourceRevision 
    {
        get 
        {
            return source_revision;
        }
    }
    public ulong SourceRevisionNumber 
    {
        get 
        {
            return source_revision_number;
        }
    }
    
    public LoreHash TargetRevision 
    {
        get 
        {
            return target_revision;
        }
    }
    public ulong TargetRevisionNumber 
    {
        get 
        {
            return target_revision_number;
        }
    }
    public bool IsLatest
    {
        get
        {
            return Convert.ToBoolean(is_latest);
        }
    }
    public bool Local
    {
        get
        {
            return Convert.ToBoolean(local);
        }
    }
}

public sealed class LoreRevisionSyncTargetEventDataFFI : IDisposable {
    
    /// <summary>
    /// Borrowed pointer that this class never allocates or frees; reads are valid only while the
    /// native event lives.
    /// </summary>
    private unsafe _LoreRevisionSyncTargetEventData* loreEvent;

    private bool disposed;

    private unsafe LoreRevisionSyncTargetEventDataFFI(_LoreRevisionSyncTargetEventData* input)
    {
        loreEvent = input;
    }
    
    internal static unsafe LoreRevisionSyncTargetEventDataFFI From(_LoreRevisionSyncTargetEventData* input) {
        return new LoreRevisionSyncTargetEventDataFFI(input);
    }
    
    /// <summary>
    /// Guards all ten properties and Clone; throws ObjectDisposedException after Dispose or for a
    /// null pointer.
    /// </summary>
    private unsafe void VerifyPropertyAccess()
    {
        if (disposed || loreEvent == null)
        {
            throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }
    
    public unsafe string Remote
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->Remote;
        }
    }
    public unsafe LoreRepositoryId Repository
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->Repository;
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
    public unsafe string BranchName
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->BranchName;
        }
    }
    public unsafe LoreHash SourceRevision
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->SourceRevision;
        }
    }
    public unsafe ulong SourceRevisionNumber
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->SourceRevisionNumber;
        }
    }
    public unsafe LoreHash TargetRevision
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->TargetRevision;
        }
    }
    public unsafe ulong TargetRevisionNumber
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->TargetRevisionNumber;
        }
    }
    public unsafe bool IsLatest
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->IsLatest;
        }
    }
    public unsafe bool Local
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->Local;
        }
    }


    /// <summary>
    /// Reads each field once through its checked property; hashes and ids become their Data byte
    /// arrays, and both strings are copied decoded, so nothing in the result refers to native
    /// memory.
    /// </summary>
    public LoreRevisionSyncTargetEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreRevisionSyncTargetEventData
        {
            Remote = Remote,
            Repository = Repository.Data,
            Branch = Branch.Data,
            BranchName = BranchName,
            SourceRevision = SourceRevision.Data,
            SourceRevisionNumber = SourceRevisionNumber,
            TargetRevision = TargetRevision.Data,
            TargetRevisionNumber = TargetRevisionNumber,
            IsLatest = IsLatest,
            Local = Local
            
        };
    }
    
    /// <summary>
    /// Only sets the flag; the native record is not freed, and later reads throw.
    /// </summary>
    public void Dispose()
    {
        disposed = true;
    }
}

public sealed class LoreRevisionSyncTargetEventData : LoreEvent {

    /// <summary>
    /// Empty defaults keep an instance built without Clone free of null strings and arrays.
    /// </summary>
    public string Remote { get; set; } = string.Empty;
    public byte[] Repository { get; set; }= [];
    public byte[] Branch { get; set; }= [];
    public string BranchName { get; set; } = string.Empty;
    public byte[] SourceRevision { get; set; }= [];
    public ulong SourceRevisionNumber { get; set; }
    public byte[] TargetRevision { get; set; }= [];
    public ulong TargetRevisionNumber { get; set; }
    public bool IsLatest { get; set; }
    public bool Local { get; set; }

    public LoreRevisionSyncTargetEventData()
        : base(LoreEventTag.REVISION_SYNC_TARGET) {
    }
}
