/*
 * Carries a branch-created notification from native memory to managed code in three layers: a
 * sequential struct matching the native record, a pointer wrapper that reads it only while it is
 * undisposed, and a managed event that Clone fills so the data can outlive the pointer.
 */
using System;
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

//Equivalent to LoreNotificationBranchCreatedEventData in Rust
[StructLayout(LayoutKind.Sequential)]
internal struct _LoreNotificationBranchCreatedEventData
{
    /// <summary>
    /// This is the only field, so the struct has exactly the layout of LoreBranchId; adding or
    /// reordering fields would change the layout that the pointer is read through.
    /// </summary>
    LoreBranchId branch;
    
    public LoreBranchId Branch => branch;
}

//for read-only operations, backed by unsafe pointers
//only as `ref` parameter, never accepted directly
public sealed unsafe class LoreNotificationBranchCreatedEventDataFFI: IDisposable
{
    /// <summary>
    /// Points into memory this wrapper does not own. Dispose leaves the pointer set, so only the
    /// disposed flag stops later reads through it.
    /// </summary>
    internal _LoreNotificationBranchCreatedEventData* loreEvent;
    bool disposed = false;
    
    LoreNotificationBranchCreatedEventDataFFI(_LoreNotificationBranchCreatedEventData* input)
    {
        loreEvent = input;
    }
     
    internal static LoreNotificationBranchCreatedEventDataFFI From(_LoreNotificationBranchCreatedEventData* input)
    {
        return new LoreNotificationBranchCreatedEventDataFFI(input);
    }
    
    void VerifyPropertyAccess()
    {
        if (disposed || loreEvent == null)
        {
            throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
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
    
    public LoreNotificationBranchCreatedEventData Clone()
    {
        VerifyPropertyAccess();
        var clone = new LoreNotificationBranchCreatedEventData()
        {
            Branch = Branch.Data,
        };
        return clone;
    }
    
    public void Dispose()
    {
        disposed = true;
    }
}

//Equivalent to LoreNotificationBranchCreatedEventDataRust
public sealed class LoreNotificationBranchCreatedEventData : LoreEvent
{
    public byte[] Branch { get; set; } = Array.Empty<byte>();
    
    public LoreNotificationBranchCreatedEventData() : base(LoreEventTag.NOTIFICATION_BRANCH_CREATED) { }
}
