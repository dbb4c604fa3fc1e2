/*
 * Wraps a native event that reports the remote revision hash when a branch-create step of a push
 * ends, and converts it into a managed event. The FFI wrapper holds a pointer to the sequential
 * struct and guards every read with a disposed and null check. Clone stores the hash's Data as a
 * byte array in a LoreEvent tagged BRANCH_PUSH_BRANCH_CREATE_END.
 */
namespace LoreVcs.Types.Events;
using LoreVcs.Types.Enums;

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
unsafe internal struct _LoreBranchPushBranchCreateEndEventData
{
    /// <summary>
    /// The only field, so it sits at offset zero and is read through the pointer as-is.
    /// </summary>
    LoreHash remote_revision;

    public LoreHash RemoteRevision => this.remote_revision;
}

public sealed class LoreBranchPushBranchCreateEndEventDataFFI : System.IDisposable
{
    private unsafe _LoreBranchPushBranchCreateEndEventData* loreEvent;
    private bool disposed = false;

    unsafe private LoreBranchPushBranchCreateEndEventDataFFI(_LoreBranchPushBranchCreateEndEventData* input) {
        this.loreEvent = input;
    }

    internal unsafe static LoreBranchPushBranchCreateEndEventDataFFI From(_LoreBranchPushBranchCreateEndEventData* input) {
        return new LoreBranchPushBranchCreateEndEventDataFFI(input);
    }

    unsafe private void VerifyPropertyAccess() {
        if (this.disposed || (this.loreEvent == null)) {
            // Shared guard for RemoteRevision and Clone: a disposed wrapper or a null pointer both
            // end here before any memory is touched.
            throw new System.ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }

    public LoreHash RemoteRevision { 
        get
        {
            unsafe {
                this.VerifyPropertyAccess();
                return this.loreEvent->RemoteRevision;
            }
        }
    }

    public LoreBranchPushBranchCreateEndEventData Clone() {
        unsafe {
            this.VerifyPropertyAccess();
            return new LoreBranchPushBranchCreateEndEventData {
                RemoteRevision = this.RemoteRevision.Data
            };
        }
    }

    public void Dispose() {
        // Sets the flag only; the pointer is kept but no longer followed.
        this.disposed = true;
    }
}

public sealed class LoreBranchPushBranchCreateEndEventData : LoreEvent
{
    /// <summary>
    /// Empty array by default, so a newly built event never carries a null hash.
    /// </summary>
    public byte[] RemoteRevision { get; set; } = Array.Empty<byte>();

    public LoreBranchPushBranchCreateEndEventData() : base(LoreEventTag.BRANCH_PUSH_BRANCH_CREATE_END)
    {
    }

}
