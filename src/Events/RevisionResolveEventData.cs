/*
 * Carries a revision resolve event from native memory into managed code. The internal struct
 * mirrors the native record, and the FFI wrapper holds a borrowed pointer to one and checks it on
 * every read. Clone turns the repository and branch ids into byte arrays and the native string
 * into a managed one. It stores them inside a LoreRevisionResolveEventData tagged
 * REVISION_RESOLVE.
 */
using System;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

/// <summary>
/// Field order and types must match the native record, since the struct is only read through a
/// pointer; one shifted field corrupts every later one.
/// </summary>
internal struct _LoreRevisionResolveEventData
{
    private LoreRepositoryId repository;
    private LoreBranchId branch;
    private LoreString revision;
    private ulong revision_number;
    /// <summary>
    /// Both flags are single bytes, and Convert.ToBoolean reads any nonzero value as true.
    /// </summary>
    private byte remote;
    private byte local;
    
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
    
    /// <summary>
    /// Calls LoreString.ToNative on every access and caches nothing, so repeated reads convert
    /// again.
    /// </summary>
    public string Revision 
    {
        get 
        {
            return LoreString.ToNative(revision);
        }
    }
    public ulong RevisionNumber 
    {
        get 
        {
            return revision_number;
        }
    }
    public bool Remote
    {
        get
        {
            return Convert.ToBoolean(remote);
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

public sealed class LoreRevisionResolveEventDataFFI : IDisposable {
    
    /// <summary>
    /// Borrowed pointer that this class never allocates or frees; it is valid only while the native
    /// event lives.
    /// </summary>
    private unsafe _LoreRevisionResolveEventData* loreEvent;

    private bool disposed;
    
    private unsafe LoreRevisionResolveEventDataFFI(_LoreRevisionResolveEventData* input)
    {
        loreEvent = input;
    }
    
    internal static unsafe LoreRevisionResolveEventDataFFI From(_LoreRevisionResolveEventData* input) {
        return new LoreRevisionResolveEventDataFFI(input);
    }
    
    /// <summary>
    /// Guards all six properties and Clone: it throws after Dispose, or when From received a null
    /// pointer.
    /// </summary>
    private unsafe void VerifyPropertyAccess()
    {
        if (disposed || loreEvent == null)
        {
            throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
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
    public unsafe string Revision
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
    public unsafe bool Remote
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->Remote;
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
    /// Stores the ids as their Data byte arrays and Revision as the decoded string, so the result
    /// carries no pointer to the native event.
    /// </summary>
    public LoreRevisionResolveEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreRevisionResolveEventData
        {
            Repository = Repository.Data,
            Branch = Branch.Data,
            Revision = Revision,
            RevisionNumber = RevisionNumber,
            Remote = Remote,
            Local = Local
            
        };
    }
    
    /// <summary>
    /// Only flips the flag that VerifyPropertyAccess checks; no native memory is freed.
    /// </summary>
    public void Dispose()
    {
        disposed = true;
    }
}

public sealed class LoreRevisionResolveEventData : LoreEvent {

    /// <summary>
    /// Empty defaults keep an instance built without Clone free of null arrays and strings.
    /// </summary>
    public byte[] Repository { get; set; }= [];
    public byte[] Branch { get; set; }= [];
    public string Revision { get; set; } = string.Empty;
    public ulong RevisionNumber { get; set; }
    public bool Remote { get; set; }
    public bool Local { get; set; }

    public LoreRevisionResolveEventData()
        : base(LoreEventTag.REVISION_RESOLVE) {
    }
}
