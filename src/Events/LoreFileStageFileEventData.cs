/*
 * Decodes a staging per-file event: an optional source path, a path and a LoreFileAction, all read
 * from a native record through a borrowed pointer. The two paths are held as LoreString and are
 * turned into .NET strings only when read. Clone gathers all three values into a
 * LoreFileStageFileEventData tagged FILE_STAGE_FILE. Dispose marks the wrapper unusable but frees
 * nothing.
 */
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

/// <summary>
/// The field order from_path, path, action must match the native record exactly, because the layout
/// is sequential.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
internal struct _LoreFileStageFileEventData
{
    private LoreString from_path;
    private LoreString path;
    private LoreFileAction action;

    /// <summary>
    /// These are computed on every access. Each read of FromPath or Path calls LoreString.ToNative
    /// again, and nothing is cached.
    /// </summary>
    public string FromPath => LoreString.ToNative(from_path);
    public string Path => LoreString.ToNative(path);
    public LoreFileAction Action => action;
};

public sealed class LoreFileStageFileEventDataFFI : IDisposable
{
    private unsafe _LoreFileStageFileEventData* loreEvent;
    private bool disposed = false;
    
    unsafe private LoreFileStageFileEventDataFFI(_LoreFileStageFileEventData* input) { 
        loreEvent = input; 
    }

    internal static unsafe LoreFileStageFileEventDataFFI From(_LoreFileStageFileEventData* input) {
        return new LoreFileStageFileEventDataFFI(input);
    }

    unsafe private void VerifyPropertyAccess() {
        if (disposed || loreEvent == null) {
            throw new ObjectDisposedException(nameof(LoreEventFFI) + " can be decoded only inside the event callback handler.");
        }
    }

    public unsafe string FromPath { get { VerifyPropertyAccess(); return loreEvent->FromPath; } }
    public unsafe string Path { get { VerifyPropertyAccess(); return loreEvent->Path; } }
    public unsafe LoreFileAction Action { get { VerifyPropertyAccess(); return loreEvent->Action; } }

    /// <summary>
    /// Checks the pointer once and then reads each property through its own checked getter. Each
    /// path is therefore converted once more here.
    /// </summary>
    public LoreFileStageFileEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreFileStageFileEventData
        {
            FromPath = FromPath,
            Path = Path,
            Action = Action
        };
    }

    public void Dispose() {
        disposed = true;
    }
}

public sealed class LoreFileStageFileEventData : LoreEvent {
    /// <summary>
    /// Both path strings default to empty, so an event built without Clone never exposes null
    /// paths.
    /// </summary>
    public string FromPath { get; set; } = string.Empty;
    public string Path { get; set; } = string.Empty;
    public LoreFileAction Action { get; set; }

    public LoreFileStageFileEventData() : base(LoreEventTag.FILE_STAGE_FILE) {
    }
}
