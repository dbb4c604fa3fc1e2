/*
 * Wraps a native event that names a file found in conflict during a revert. The FFI wrapper reads
 * the path through a pointer to a sequential struct and converts it with LoreString.ToNative after
 * a disposed and null check. Clone stores that string in a LoreEvent tagged REVERT_CONFLICT_FILE.
 */
namespace LoreVcs.Types.Events;
using LoreVcs.Types.Enums;
using LoreVcs.Types.Events;

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
unsafe internal struct _LoreRevertConflictFileEventData
{
    /// <summary>
    /// The one field, at offset zero; it is converted to a managed string on every read.
    /// </summary>
    LoreString path;

    public string Path => LoreString.ToNative(path);
}

public sealed class LoreRevertConflictFileEventDataFFI : System.IDisposable
{
    private unsafe _LoreRevertConflictFileEventData* loreEvent;
    private bool disposed = false;

    unsafe private LoreRevertConflictFileEventDataFFI(_LoreRevertConflictFileEventData* input) {
        this.loreEvent = input;
    }

    internal unsafe static LoreRevertConflictFileEventDataFFI From(_LoreRevertConflictFileEventData* input) {
        return new LoreRevertConflictFileEventDataFFI(input);
    }

    unsafe private void VerifyPropertyAccess() {
        if (this.disposed || (this.loreEvent == null)) {
            // Covers a disposed wrapper and a null pointer alike.
            throw new System.ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }

    public string Path { 
        get
        {
            unsafe {
                this.VerifyPropertyAccess();
                return this.loreEvent->Path;
            }
        }
    }

    /// <summary>
    /// Converts the native path once more through the Path property and stores the resulting
    /// string.
    /// </summary>
    public LoreRevertConflictFileEventData Clone() {
        unsafe {
            this.VerifyPropertyAccess();
            return new LoreRevertConflictFileEventData {
                Path = this.Path
            };
        }
    }

    public void Dispose() {
        // Only sets the flag; the native struct is not released by this class.
        this.disposed = true;
    }
}

public sealed class LoreRevertConflictFileEventData : LoreEvent
{
    /// <summary>
    /// Defaults to an empty string, so Path is never null on a hand-built event.
    /// </summary>
    public string Path { get; set; } = string.Empty;

    public LoreRevertConflictFileEventData() : base(LoreEventTag.REVERT_CONFLICT_FILE)
    {
    }

}
