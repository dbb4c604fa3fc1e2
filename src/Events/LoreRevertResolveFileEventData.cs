/*
 * Wraps a native event that names a file resolved during a revert. The FFI wrapper reads the path
 * through a pointer to a sequential struct, after checking that it is not disposed and the pointer
 * is not null. LoreString.ToNative converts the path to a managed string. Clone stores that string
 * in a LoreEvent tagged REVERT_RESOLVE_FILE.
 */
namespace LoreVcs.Types.Events;
using LoreVcs.Types.Enums;
using LoreVcs.Types.Events;

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
unsafe internal struct _LoreRevertResolveFileEventData
{
    /// <summary>
    /// The only field, so it sits at offset zero; every Path read converts it anew.
    /// </summary>
    LoreString path;

    public string Path => LoreString.ToNative(path);
}

public sealed class LoreRevertResolveFileEventDataFFI : System.IDisposable
{
    private unsafe _LoreRevertResolveFileEventData* loreEvent;
    private bool disposed = false;

    unsafe private LoreRevertResolveFileEventDataFFI(_LoreRevertResolveFileEventData* input) {
        this.loreEvent = input;
    }

    internal unsafe static LoreRevertResolveFileEventDataFFI From(_LoreRevertResolveFileEventData* input) {
        return new LoreRevertResolveFileEventDataFFI(input);
    }

    unsafe private void VerifyPropertyAccess() {
        if (this.disposed || (this.loreEvent == null)) {
            // Guards Path and Clone alike, so a read after Dispose throws instead of touching the
            // pointer.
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

    public LoreRevertResolveFileEventData Clone() {
        unsafe {
            this.VerifyPropertyAccess();
            return new LoreRevertResolveFileEventData {
                Path = this.Path
            };
        }
    }

    /// <summary>
    /// Marks the wrapper unusable without releasing the struct.
    /// </summary>
    public void Dispose() {
        this.disposed = true;
    }
}

public sealed class LoreRevertResolveFileEventData : LoreEvent
{
    /// <summary>
    /// Empty string by default, never null.
    /// </summary>
    public string Path { get; set; } = string.Empty;

    public LoreRevertResolveFileEventData() : base(LoreEventTag.REVERT_RESOLVE_FILE)
    {
    }

}
