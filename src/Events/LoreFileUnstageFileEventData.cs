/*
 * Decodes an unstaging per-file event, made up of a path and a LoreFileAction, from a native
 * record. The path stays a LoreString until it is read, and it is converted on each read. Clone
 * copies both values into a LoreFileUnstageFileEventData tagged FILE_UNSTAGE_FILE. Unlike the
 * staging per-file record, this one has no source path.
 */
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
internal struct _LoreFileUnstageFileEventData
{
    /// <summary>
    /// The path comes first and the action second. This order must match the native record because
    /// the layout is sequential.
    /// </summary>
    private LoreString path;
    private LoreFileAction action;

    /// <summary>
    /// Converted by LoreString.ToNative on every access. A handler that reads Path twice pays for
    /// two conversions.
    /// </summary>
    public string Path => LoreString.ToNative(path);
    public LoreFileAction Action => action;
};

public sealed class LoreFileUnstageFileEventDataFFI : IDisposable
{
    private unsafe _LoreFileUnstageFileEventData* loreEvent;
    private bool disposed = false;
    
    unsafe private LoreFileUnstageFileEventDataFFI(_LoreFileUnstageFileEventData* input) { 
        loreEvent = input; 
    }

    internal static unsafe LoreFileUnstageFileEventDataFFI From(_LoreFileUnstageFileEventData* input) {
        return new LoreFileUnstageFileEventDataFFI(input);
    }

    unsafe private void VerifyPropertyAccess() {
        if (disposed || loreEvent == null) {
            throw new ObjectDisposedException(nameof(LoreEventFFI) + " can be decoded only inside the event callback handler.");
        }
    }

    public unsafe string Path { get { VerifyPropertyAccess(); return loreEvent->Path; } }
    public unsafe LoreFileAction Action { get { VerifyPropertyAccess(); return loreEvent->Action; } }

    public LoreFileUnstageFileEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreFileUnstageFileEventData
        {
            Path = Path,
            Action = Action
        };
    }

    public void Dispose() {
        disposed = true;
    }
}

public sealed class LoreFileUnstageFileEventData : LoreEvent {
    /// <summary>
    /// Defaults to an empty string, so Path is never null unless a caller sets it to null.
    /// </summary>
    public string Path { get; set; } = string.Empty;
    public LoreFileAction Action { get; set; }

    public LoreFileUnstageFileEventData() : base(LoreEventTag.FILE_UNSTAGE_FILE) {
    }
}
