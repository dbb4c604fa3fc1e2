/*
 * Decodes a branch-pushed notification holding revision hash, revision number, branch and user id.
 * The wrapper reads each field straight from the native struct after a disposal check, and Clone
 * gathers all four into a managed event tagged NOTIFICATION_BRANCH_PUSHED for use after Dispose.
 */
using System;
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

//Equivalent to LoreNotificationBranchPushedEventData in Rust
[StructLayout(LayoutKind.Sequential)]
internal struct _LoreNotificationBranchPushedEventData
{
    /// <summary>
    /// Sequential layout makes this declaration order part of the binary contract with the native
    /// record. The managed class lists RevisionNumber first, but field order only matters here.
    /// </summary>
    LoreHash revision;
    ulong revision_number;
    LoreBranchId branch;
    LoreString user_id;
    
    public LoreHash Revision => revision;
    public ulong RevisionNumber => revision_number;
    public LoreBranchId Branch => branch;
    /// <summary>
    /// Runs LoreString.ToNative on every read, so each access to UserId performs the conversion
    /// again instead of caching it.
    /// </summary>
    public string UserId => LoreString.ToNative(user_id);
}

//for read-only operations, backed by unsafe pointers
//only as `ref` parameter, never accepted directly
public sealed unsafe class LoreNotificationBranchPushedEventDataFFI: IDisposable
{
    internal _LoreNotificationBranchPushedEventData* loreEvent;
    bool disposed = false;
    
    LoreNotificationBranchPushedEventDataFFI(_LoreNotificationBranchPushedEventData* input)
    {
        loreEvent = input;
    }
     
    internal static LoreNotificationBranchPushedEventDataFFI From(_LoreNotificationBranchPushedEventData* input)
    {
        return new LoreNotificationBranchPushedEventDataFFI(input);
    }
    
    void VerifyPropertyAccess()
    {
        if (disposed || loreEvent == null)
        {
            throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }
    
    public LoreHash Revision
    {
        get
        {
            VerifyPropertyAccess(); 
         
            return loreEvent->Revision;
        }
    }

    public ulong RevisionNumber
    {
        get
        {
            VerifyPropertyAccess(); 
         
            return loreEvent->RevisionNumber;
        }
    }

    public LoreBranchId Branch
    {
        get
        {
            VerifyPropertyAccess(); 
         
            return loreEvent->Branch;
        }
    }

    public string UserId
    {
        get
        {
            VerifyPropertyAccess(); 
         
            return loreEvent->UserId;
        }
    }
    
    /// <summary>
    /// Each getter used in the initializer calls VerifyPropertyAccess again, so the four copies
    /// pass four more checks after the one above. Revision and Branch are converted through their
    /// Data properties into the byte arrays that the managed event stores.
    /// </summary>
    public LoreNotificationBranchPushedEventData Clone()
    {
        VerifyPropertyAccess();
        var clone = new LoreNotificationBranchPushedEventData()
        {
            Revision = Revision.Data,
            RevisionNumber = RevisionNumber,
            Branch = Branch.Data,
            UserId = UserId,
        };
        return clone;
    }
    
    public void Dispose()
    {
        disposed = true;
    }
}

//Equivalent to LoreNotificationBranchPushedEventDataRust
public sealed class LoreNotificationBranchPushedEventData : LoreEvent
{
    /// <summary>
    /// All four properties start at zero or empty rather than null, so an event built without Clone
    /// still reads safely as an empty value.
    /// </summary>
    public ulong RevisionNumber { get; set; } = 0;
    public byte[] Revision { get; set; } = Array.Empty<byte>();
    public byte[] Branch { get; set; } = Array.Empty<byte>();
    public string UserId { get; set; } = string.Empty;
    
    public LoreNotificationBranchPushedEventData() : base(LoreEventTag.NOTIFICATION_BRANCH_PUSHED) { }
}
