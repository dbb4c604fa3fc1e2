/*
 * Wraps a native event that reports a local revision hash when a branch-create step of a push
 * begins, and converts it into a managed event. From wraps the pointer. LocalRevision reads the
 * hash after the disposed and null check. Clone turns the hash into a byte array through its Data
 * member and stores it in a LoreEvent tagged BRANCH_PUSH_BRANCH_CREATE_BEGIN.
 */
namespace LoreVcs.Types.Events;
using LoreVcs.Types.Enums;

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
unsafe internal struct _LoreBranchPushBranchCreateBeginEventData
{
    /// <summary>
    /// Read in place through the pointer, so its type must match the native hash layout exactly.
    /// </summary>
    LoreHash local_revision;

    public LoreHash LocalRevision => this.local_revision;
}

public sealed class LoreBranchPushBranchCreateBeginEventDataFFI : System.IDisposable
{
    private unsafe _LoreBranchPushBranchCreateBeginEventData* loreEvent;
    private bool disposed = false;

    unsafe private LoreBranchPushBranchCreateBeginEventDataFFI(_LoreBranchPushBranchCreateBeginEventData* input) {
        this.loreEvent = input;
    }

    internal unsafe static LoreBranchPushBranchCreateBeginEventDataFFI From(_LoreBranchPushBranchCreateBeginEventData* input) {
        return new LoreBranchPushBranchCreateBeginEventDataFFI(input);
    }

    unsafe private void VerifyPropertyAccess() {
        // Throws for a disposed wrapper and for a null pointer alike, so the message covers both
        // cases.
        if (this.disposed || (this.loreEvent == null)) {
            throw new System.ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }

    public LoreHash LocalRevision { 
        get
        {
            unsafe {
                this.VerifyPropertyAccess();
                return this.loreEvent->LocalRevision;
            }
        }
    }

    public LoreBranchPushBranchCreateBeginEventData Clone() {
        unsafe {
            this.VerifyPropertyAccess();
            return new LoreBranchPushBranchCreateBeginEventData {
                LocalRevision = this.LocalRevision.Data
            };
        }
    }

    public void Dispose() {
        // Marks the wrapper unusable; later reads and Clone throw ObjectDisposedException.
        this.disposed = true;
    }
}

public sealed class LoreBranchPushBranchCreateBeginEventData : LoreEvent
{
    /// <summary>
    /// Defaults to an empty array, never null, so consumers can check Length without a null test.
    /// </summary>
    public byte[] LocalRevision { get; set; } = Array.Empty<byte>();

    public LoreBranchPushBranchCreateBeginEventData() : base(LoreEventTag.BRANCH_PUSH_BRANCH_CREATE_BEGIN)
    {
    }

}
