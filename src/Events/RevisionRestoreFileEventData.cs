/*
 * Exposes a restore-file event through a borrowed pointer to a native
 * _LoreRevisionRestoreFileEventData record. Each property first checks that the wrapper is not
 * disposed and the pointer is not null, then returns the matching struct property. Clone gathers
 * the path, action, size and three kind flags into a managed LoreRevisionRestoreFileEventData
 * tagged REVISION_RESTORE_FILE, which remains readable after Dispose.
 */
using System;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

public sealed class LoreRevisionRestoreFileEventDataFFI : IDisposable {
    
    /// <summary>
    /// Never allocated or freed by this class; whoever calls From must keep the record alive while
    /// it is read.
    /// </summary>
    private unsafe _LoreRevisionRestoreFileEventData* loreEvent;

    private bool disposed;
    
    private unsafe LoreRevisionRestoreFileEventDataFFI(_LoreRevisionRestoreFileEventData* input)
    {
        loreEvent = input;
    }
    
    internal static unsafe LoreRevisionRestoreFileEventDataFFI From(_LoreRevisionRestoreFileEventData* input) {
        return new LoreRevisionRestoreFileEventDataFFI(input);
    }
    
    /// <summary>
    /// Shared guard for all six properties and Clone, checked before any dereference.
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
    public unsafe LoreFileAction Action
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->Action;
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
    /// <summary>
    /// The three kind flags are read as independent values; nothing here requires exactly one of
    /// them to be true.
    /// </summary>
    public unsafe bool IsFile
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->IsFile;
        }
    }
    public unsafe bool IsDirectory
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->IsDirectory;
        }
    }
    public unsafe bool IsModule
    {
        get
        {
            VerifyPropertyAccess();
            return loreEvent->IsModule;
        }
    }

    
    /// <summary>
    /// Each value passes through its checked property, so a disposed wrapper throws before any
    /// field is copied.
    /// </summary>
    public LoreRevisionRestoreFileEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreRevisionRestoreFileEventData
        {
            Path = Path,
            Action = Action,
            Size = Size,
            IsFile = IsFile,
            IsDirectory = IsDirectory,
            IsModule = IsModule
            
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

public sealed class LoreRevisionRestoreFileEventData : LoreEvent {

    public string Path { get; set; } = string.Empty;
    public LoreFileAction Action { get; set; }
    public ulong Size { get; set; }
    public bool IsFile { get; set; }
    public bool IsDirectory { get; set; }
    public bool IsModule { get; set; }

    public LoreRevisionRestoreFileEventData()
        : base(LoreEventTag.REVISION_RESTORE_FILE) {
    }
}
