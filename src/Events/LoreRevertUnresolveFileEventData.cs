/*
 * Wraps a native event that names a file marked unresolved again during a revert. The FFI wrapper
 * reads the path through a pointer to a sequential struct and converts it with
 * LoreString.ToNative, after a disposed and null check. Clone stores the resulting string in a
 * LoreEvent tagged REVERT_UNRESOLVE_FILE.
 */
namespace LoreVcs.Types.Events;
using LoreVcs.Types.Enums;
using LoreVcs.Types.Events;

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
unsafe internal struct _LoreRevertUnresolveFileEventData
{
    /// <summary>
    /// The sole field, read at offset zero and converted to a managed string on each access.
    /// </summary>
    LoreString path;

    public string Path => LoreString.ToNative(path);
}

public sealed class LoreRevertUnresolveFileEventDataFFI : System.IDisposable
{
    private unsafe _LoreRevertUnresolveFileEventData* loreEvent;
    private bool disposed = false;

    unsafe private LoreRevertUnresolveFileEventDataFFI(_LoreRevertUnresolveFileEventData* input) {
        this.loreEvent = input;
    }

    internal unsafe static LoreRevertUnresolveFileEventDataFFI From(_LoreRevertUnresolveFileEventData* input) {
        return new LoreRevertUnresolveFileEventDataFFI(input);
    }

    unsafe private void VerifyPropertyAccess() {
        if (this.disposed || (this.loreEvent == null)) {
            // Rejects a disposed wrapper and a null pointer alike, so Path never reads through
            // null.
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
    /// The guard throws first if the wrapper is already disposed, so no event is created in that
    /// case.
    /// </summary>
    public LoreRevertUnresolveFileEventData Clone() {
        unsafe {
            this.VerifyPropertyAccess();
            return new LoreRevertUnresolveFileEventData {
                Path = this.Path
            };
        }
    }

    public void Dispose() {
        // Sets the flag only; the struct is not freed.
        this.disposed = true;
    }
}

public sealed class LoreRevertUnresolveFileEventData : LoreEvent
{
    /// <summary>
    /// Defaults to an empty string rather than null.
    /// </summary>
    public string Path { get; set; } = string.Empty;

    public LoreRevertUnresolveFileEventData() : base(LoreEventTag.REVERT_UNRESOLVE_FILE)
    {
    }

}
