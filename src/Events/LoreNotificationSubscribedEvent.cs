/*
 * Decodes a subscribed notification that carries only a repository id. The disposable pointer
 * wrapper exposes that id while undisposed, and Clone copies its bytes into a managed event tagged
 * NOTIFICATION_SUBSCRIBED.
 */
using System;
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

//Equivalent to LoreNotificationSubscribedEventData in Rust
[StructLayout(LayoutKind.Sequential)]
internal struct _LoreNotificationSubscribedEventData
{
    /// <summary>
    /// As the only field, its layout alone defines the struct; anything added here would shift what
    /// the pointer reads.
    /// </summary>
    LoreRepositoryId repository;
   
    public LoreRepositoryId Repository => repository;
}

//for read-only operations, backed by unsafe pointers
//only as `ref` parameter, never accepted directly
public sealed unsafe class LoreNotificationSubscribedEventDataFFI: IDisposable
{
    internal _LoreNotificationSubscribedEventData* loreEvent;
    
    bool disposed = false;
    
    LoreNotificationSubscribedEventDataFFI(_LoreNotificationSubscribedEventData* input)
    {
        loreEvent = input;
    }
    
    internal static LoreNotificationSubscribedEventDataFFI From(_LoreNotificationSubscribedEventData* input)
    {
        return new LoreNotificationSubscribedEventDataFFI(input);
    }
    
    void VerifyPropertyAccess()
    {
        if (disposed || loreEvent == null)
        {
            throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }
    
    public LoreRepositoryId Repository
    {
        get
        {
            VerifyPropertyAccess(); 
         
            return loreEvent->Repository;
        }
    }
    
    /// <summary>
    /// Repository is converted through its Data property, so the managed event holds a byte array
    /// rather than the native id struct.
    /// </summary>
    public LoreNotificationSubscribedEventData Clone()
    {
        VerifyPropertyAccess();
        var clone = new LoreNotificationSubscribedEventData()
        {
            Repository = Repository.Data
        };
        return clone;
    }

    /// <summary>
    /// Marks the wrapper unusable for later reads without touching the memory behind the pointer.
    /// </summary>
    public void Dispose()
    {
        disposed = true;
    }
}

//Equivalent to LoreNotificationSubscribedEventDataRust
public sealed class LoreNotificationSubscribedEventData : LoreEvent
{
    public byte[] Repository { get; set; } = Array.Empty<byte>();
    
    public LoreNotificationSubscribedEventData() : base(LoreEventTag.NOTIFICATION_SUBSCRIBED) { }
}
