/*
 * Exposes one file entry of a revision sync event: its path, size, action and a file flag. The
 * internal struct mirrors the native record and decodes the path on each read. The FFI wrapper
 * reads through a borrowed pointer after a disposed-or-null check. Clone copies the decoded values
 * into a managed LoreRevisionSyncFileEventData tagged REVISION_SYNC_FILE, which outlives the
 * wrapper.
 */
using System;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

/// <summary>
/// Layout must match the native record: the path string, then an 8-byte size, then the action enum,
/// whose underlying type sets its width, then a one-byte flag.
/// </summary>
internal struct _LoreRevisionSyncFileEventData
{
    private LoreString path;
    private ulong size;
    private LoreFileAction action;
    /// <summary>
    /// Any nonzero byte reads as true through Convert.ToBoolean.
    /// </summary>
    private byte flag_file;
    
    public string Path 
    {
        get 
        {
            // Calls LoreString.ToNative on each read; nothing is cached.
            return LoreString.ToNative(path);
        }
    }
    public ulong Size 
    {
        get 
        {
            return size;
        }
    }
    
    public LoreFileAction Action 
    {
        get 
        {
            return action;
        }
    }
    public bool FlagFile
    {
        get
        {
            return Convert.ToBoolean(flag_file);
        }
    }
}

public sealed class LoreRevisionSyncFileEventDataFFI : IDisposable {
    
    private unsafe _LoreRevisionSyncFileEventData* loreEvent;

    private bool disposed;
    
    private unsafe LoreRevisionSyncFileEventDataFFI(_LoreRevisionSyncFileEventData* input)
    {
        loreEvent = input;
    }
    
    internal static unsafe LoreRevisionSyncFileEventDataFFI From(_LoreRevisionSyncFileEventData* input) {
        return new LoreRevisionSyncFileEventDataFFI(input);
    }
    
    /// <summary>
    /// Guards all four properties and Clone; throws after Dispose or for a null pointer.
    /// </summary>
    private unsafe void VerifyPropertyAccess()
    {
        if (disposed || loreEvent == null)
        {
            throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }
    
    public unsafe string Path
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->Path;
        }
    }
    public unsafe ulong Size
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->Size;
        }
    }
    public unsafe LoreFileAction Action
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->Action;
        }
    }
    public unsafe bool FlagFile
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->FlagFile;
        }
    }

    /// <summary>
    /// Path is copied as the already decoded managed string, so the snapshot holds no native
    /// string.
    /// </summary>
    public LoreRevisionSyncFileEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreRevisionSyncFileEventData
        {
            Path = Path,
            Size = Size,
            Action = Action,
            FlagFile = FlagFile
            
        };
    }
    
    /// <summary>
    /// Only sets the flag; the native record is not freed.
    /// </summary>
    public void Dispose()
    {
        disposed = true;
    }
}

public sealed class LoreRevisionSyncFileEventData : LoreEvent {

    public string Path { get; set; } = string.Empty;
    public ulong Size { get; set; }
    public LoreFileAction Action { get; set; }
    public bool FlagFile { get; set; }

    public LoreRevisionSyncFileEventData()
        : base(LoreEventTag.REVISION_SYNC_FILE) {
    }
}
