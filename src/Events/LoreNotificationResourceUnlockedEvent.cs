/*
 * Decodes a resource-unlocked notification with the same shape as the locked one: user id, branch
 * and affected paths. The native struct is read through a disposable pointer wrapper, and Clone
 * produces a managed copy tagged NOTIFICATION_RESOURCE_UNLOCKED that survives the end of the
 * callback.
 */
using System;
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

//Equivalent to LoreNotificationResourceUnlockedEventData in Rust
[StructLayout(LayoutKind.Sequential)]
internal struct _LoreNotificationResourceUnlockedEventData
{
    /// <summary>
    /// The field order user_id, branch, paths fixes the sequential layout; each field is converted
    /// to a managed value only through the accessors below.
    /// </summary>
    LoreString user_id;
    LoreBranchId branch;
    //array of LoreStrings
    LoreStringArray paths;
    
    public string UserId => LoreString.ToNative(user_id);

    public LoreBranchId Branch => branch;
    
    public string[] Paths => LoreStringArray.ToNative(paths);
}

//for read-only operations, backed by unsafe pointers
//only as `ref` parameter, never accepted directly
public sealed unsafe class LoreNotificationResourceUnlockedEventDataFFI: IDisposable
{
    /// <summary>
    /// Borrowed pointer; the wrapper neither allocates nor frees the memory it points to, and
    /// Dispose leaves it unchanged.
    /// </summary>
    internal _LoreNotificationResourceUnlockedEventData* loreEvent;
    bool disposed = false;
    
    LoreNotificationResourceUnlockedEventDataFFI(_LoreNotificationResourceUnlockedEventData* input)
    {
        loreEvent = input;
    }
     
    internal static LoreNotificationResourceUnlockedEventDataFFI From(_LoreNotificationResourceUnlockedEventData* input)
    {
        return new LoreNotificationResourceUnlockedEventDataFFI(input);
    }
    
    /// <summary>
    /// Fails with ObjectDisposedException either after Dispose or when the pointer is null, so
    /// callers must read or Clone before disposing.
    /// </summary>
    void VerifyPropertyAccess()
    {
        if (disposed || loreEvent == null)
        {
            throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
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

    public LoreBranchId Branch
    {
        get
        {
            VerifyPropertyAccess(); 
         
            return loreEvent->Branch;
        }
    }
    
    public string[] Paths
    {
        get
        {
            VerifyPropertyAccess(); 
         
            return loreEvent->Paths;
        }
    }
    
    public LoreNotificationResourceUnlockedEventData Clone()
    {
        VerifyPropertyAccess();
        // Reads all three fields through the checked getters, so a wrapper disposed before this
        // call throws instead of returning a partial copy.
        var clone = new LoreNotificationResourceUnlockedEventData()
        {
            UserId = UserId,
            Branch = Branch.Data,
            Paths = Paths,
        };
        return clone;
    }
    
    public void Dispose()
    {
        disposed = true;
    }
}

//Equivalent to LoreNotificationResourceUnlockedEventDataRust
public sealed class LoreNotificationResourceUnlockedEventData : LoreEvent
{
    /// <summary>
    /// Defaults are empty rather than null, so an instance not built by Clone still has a usable
    /// UserId, Branch and Paths.
    /// </summary>
    public string UserId { get; set; } = string.Empty;
    public byte[] Branch { get; set; } = Array.Empty<byte>();
    public string[] Paths { get; set; } = Array.Empty<string>();
    
    public LoreNotificationResourceUnlockedEventData() : base(LoreEventTag.NOTIFICATION_RESOURCE_UNLOCKED) { }
}
