/*
 * Wraps a native event that marks the start of a revision update during a branch push. It carries
 * the revision hash together with its old and new parent hashes. The FFI wrapper reads the three
 * hashes from a sequential struct through a pointer, after checking that it is neither disposed
 * nor null. Clone converts each hash to a byte array via Data and stores them in a LoreEvent
 * tagged BRANCH_PUSH_REVISION_UPDATE_BEGIN.
 */
namespace LoreVcs.Types.Events;
using LoreVcs.Types.Enums;

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
unsafe internal struct _LoreBranchPushRevisionUpdateBeginEventData
{
    /// <summary>
    /// Three hashes in declared order: revision, then old parent, then new parent. Each accessor
    /// reads the field at its own position, so this order must match the native struct.
    /// </summary>
    LoreHash revision;
    LoreHash old_parent;
    LoreHash new_parent;

    public LoreHash Revision => this.revision;
    public LoreHash OldParent => this.old_parent;
    public LoreHash NewParent => this.new_parent;
}

public sealed class LoreBranchPushRevisionUpdateBeginEventDataFFI : System.IDisposable
{
    private unsafe _LoreBranchPushRevisionUpdateBeginEventData* loreEvent;
    private bool disposed = false;

    unsafe private LoreBranchPushRevisionUpdateBeginEventDataFFI(_LoreBranchPushRevisionUpdateBeginEventData* input) {
        this.loreEvent = input;
    }

    internal unsafe static LoreBranchPushRevisionUpdateBeginEventDataFFI From(_LoreBranchPushRevisionUpdateBeginEventData* input) {
        return new LoreBranchPushRevisionUpdateBeginEventDataFFI(input);
    }

    unsafe private void VerifyPropertyAccess() {
        if (this.disposed || (this.loreEvent == null)) {
            // Shared by all three hash properties and Clone; a disposed wrapper or a null pointer
            // ends here.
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
    public LoreHash OldParent { 
        get
        {
            unsafe {
                this.VerifyPropertyAccess();
                return this.loreEvent->OldParent;
            }
        }
    }
    public LoreHash NewParent { 
        get
        {
            unsafe {
                this.VerifyPropertyAccess();
                return this.loreEvent->NewParent;
            }
        }
    }

    /// <summary>
    /// Each of the three reads runs the guard again, and each hash becomes a byte array through
    /// Data. Old and new parent are never compared here, so identical parents pass through
    /// unchanged.
    /// </summary>
    public LoreBranchPushRevisionUpdateBeginEventData Clone() {
        unsafe {
            this.VerifyPropertyAccess();
            return new LoreBranchPushRevisionUpdateBeginEventData {
                Revision = this.Revision.Data,
                OldParent = this.OldParent.Data,
                NewParent = this.NewParent.Data
            };
        }
    }

    public void Dispose() {
        // Sets the flag only; the pointer is not freed.
        this.disposed = true;
    }
}

public sealed class LoreBranchPushRevisionUpdateBeginEventData : LoreEvent
{
    /// <summary>
    /// Each hash defaults to an empty array, so an unset parent shows up as Length 0 rather than
    /// null.
    /// </summary>
    public byte[] Revision { get; set; } = Array.Empty<byte>();
    public byte[] OldParent { get; set; } = Array.Empty<byte>();
    public byte[] NewParent { get; set; } = Array.Empty<byte>();

    public LoreBranchPushRevisionUpdateBeginEventData() : base(LoreEventTag.BRANCH_PUSH_REVISION_UPDATE_BEGIN)
    {
    }

}
