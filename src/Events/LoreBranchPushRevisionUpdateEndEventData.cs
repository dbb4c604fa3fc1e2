/*
 * Wraps a native event that marks the end of a revision update during a branch push, carrying a
 * single revision hash. The FFI wrapper reads the hash through a pointer after a disposed and null
 * check. Clone stores its Data as a byte array in a LoreEvent tagged
 * BRANCH_PUSH_REVISION_UPDATE_END.
 */
namespace LoreVcs.Types.Events;
using LoreVcs.Types.Enums;

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
unsafe internal struct _LoreBranchPushRevisionUpdateEndEventData
{
    /// <summary>
    /// The sole field, read at offset zero of the native struct.
    /// </summary>
    LoreHash revision;

    public LoreHash Revision => this.revision;
}

public sealed class LoreBranchPushRevisionUpdateEndEventDataFFI : System.IDisposable
{
    private unsafe _LoreBranchPushRevisionUpdateEndEventData* loreEvent;
    private bool disposed = false;

    unsafe private LoreBranchPushRevisionUpdateEndEventDataFFI(_LoreBranchPushRevisionUpdateEndEventData* input) {
        this.loreEvent = input;
    }

    internal unsafe static LoreBranchPushRevisionUpdateEndEventDataFFI From(_LoreBranchPushRevisionUpdateEndEventData* input) {
        return new LoreBranchPushRevisionUpdateEndEventDataFFI(input);
    }

    unsafe private void VerifyPropertyAccess() {
        if (this.disposed || (this.loreEvent == null)) {
            // Throws for a disposed wrapper and for a null pointer alike, so Revision never
            // dereferences null.
            throw new System.ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }

    public LoreHash Revision { 
        get
        {
            unsafe {
                this.VerifyPropertyAccess();
                return this.loreEvent->Revision;
            }
        }
    }

    /// <summary>
    /// Reads the hash through the guarded property, then converts it with Data; the managed event
    /// keeps no pointer.
    /// </summary>
    public LoreBranchPushRevisionUpdateEndEventData Clone() {
        unsafe {
            this.VerifyPropertyAccess();
            return new LoreBranchPushRevisionUpdateEndEventData {
                Revision = this.Revision.Data
            };
        }
    }

    public void Dispose() {
        // After this call, Revision and Clone both throw.
        this.disposed = true;
    }
}

public sealed class LoreBranchPushRevisionUpdateEndEventData : LoreEvent
{
    /// <summary>
    /// Defaults to an empty array instead of null.
    /// </summary>
    public byte[] Revision { get; set; } = Array.Empty<byte>();

    public LoreBranchPushRevisionUpdateEndEventData() : base(LoreEventTag.BRANCH_PUSH_REVISION_UPDATE_END)
    {
    }

}
