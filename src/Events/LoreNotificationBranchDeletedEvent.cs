/*
 * Turns a branch-deleted notification into managed form. The pointer wrapper answers reads only
 * until Dispose is called, and its Clone copies the branch id into a LoreEvent subclass tagged
 * NOTIFICATION_BRANCH_DELETED that stays valid after the wrapper is disposed.
 */
using System;
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

//Equivalent to LoreNotificationBranchDeletedEventData in Rust
[StructLayout(LayoutKind.Sequential)]
internal struct _LoreNotificationBranchDeletedEventData
{
    LoreBranchId branch;
    
    public LoreBranchId Branch => branch;
}

//for read-only operations, backed by unsafe pointers
//only as `ref` parameter, never accepted directly
public sealed unsafe class LoreNotificationBranchDeletedEventDataFFI: IDisposable
{
    internal _LoreNotificationBranchDeletedEventData* loreEvent;
    bool disposed = false;
    
    LoreNotificationBranchDeletedEventDataFFI(_LoreNotificationBranchDeletedEventData* input)
    {
        loreEvent = input;
    }
     
    /// <summary>
    /// From is the only way to build a wrapper because the constructor is private. A null pointer
    /// is accepted here and fails only later, with ObjectDisposedException, on the first property
    /// read or Clone.
    /// </summary>
    internal static LoreNotificationBranchDeletedEventDataFFI From(_LoreNotificationBranchDeletedEventData* input)
    {
        return new LoreNotificationBranchDeletedEventDataFFI(input);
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
    
    public LoreNotificationBranchDeletedEventData Clone()
    {
        VerifyPropertyAccess();
        var clone = new LoreNotificationBranchDeletedEventData()
        {
            Branch = Branch.Data,
        };
        return clone;
    }
    
    /// <summary>
    /// Only sets the flag. No memory is released, and calling it a second time has no further
    /// effect.
    /// </summary>
    public void Dispose()
    {
        disposed = true;
    }
}

//Equivalent to LoreNotificationBranchDeletedEventDataRust
public sealed class LoreNotificationBranchDeletedEventData : LoreEvent
{
    public byte[] Branch { get; set; } = Array.Empty<byte>();
    
    public LoreNotificationBranchDeletedEventData() : base(LoreEventTag.NOTIFICATION_BRANCH_DELETED) { }
}
