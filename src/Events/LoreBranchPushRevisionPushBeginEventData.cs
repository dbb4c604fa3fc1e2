/*
 * Wraps a native event that marks the start of a revision push within a branch push, carrying the
 * remote and local revision hashes. The FFI wrapper reads both hashes through a pointer to a
 * sequential struct after its disposed and null check. Clone converts each hash to a byte array
 * through its Data member.
 */
namespace LoreVcs.Types.Events;
using LoreVcs.Types.Enums;

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
unsafe internal struct _LoreBranchPushRevisionPushBeginEventData
{
    /// <summary>
    /// Remote comes first and local second, and the accessors read in that same order; reordering
    /// the fields would swap the two hashes.
    /// </summary>
    LoreHash remote_revision;
    LoreHash local_revision;

    public LoreHash RemoteRevision => this.remote_revision;
    public LoreHash LocalRevision => this.local_revision;
}

public sealed class LoreBranchPushRevisionPushBeginEventDataFFI : System.IDisposable
{
    private unsafe _LoreBranchPushRevisionPushBeginEventData* loreEvent;
    private bool disposed = false;

    unsafe private LoreBranchPushRevisionPushBeginEventDataFFI(_LoreBranchPushRevisionPushBeginEventData* input) {
        this.loreEvent = input;
    }

    internal unsafe static LoreBranchPushRevisionPushBeginEventDataFFI From(_LoreBranchPushRevisionPushBeginEventData* input) {
        return new LoreBranchPushRevisionPushBeginEventDataFFI(input);
    }

    unsafe private void VerifyPropertyAccess() {
        if (this.disposed || (this.loreEvent == null)) {
            // Both hash properties and Clone stop here if the wrapper is disposed or holds a null
            // pointer.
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
    public LoreHash LocalRevision { 
        get
        {
            unsafe {
                this.VerifyPropertyAccess();
                return this.loreEvent->LocalRevision;
            }
        }
    }

    /// <summary>
    /// Builds the managed event by reading each hash through the guarded properties, then taking
    /// its Data as a byte array.
    /// </summary>
    public LoreBranchPushRevisionPushBeginEventData Clone() {
        unsafe {
            this.VerifyPropertyAccess();
            return new LoreBranchPushRevisionPushBeginEventData {
                RemoteRevision = this.RemoteRevision.Data,
                LocalRevision = this.LocalRevision.Data
            };
        }
    }

    public void Dispose() {
        // Only the flag changes; the struct behind the pointer is not released here.
        this.disposed = true;
    }
}
