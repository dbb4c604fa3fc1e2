/*
 * Reports the end of the fragment transfer in a branch push: the fragment count and the number of
 * bytes actually transferred. The FFI wrapper reads these two 64-bit counters through a pointer to
 * a sequential native struct, guarded by a disposed and null check. Clone copies them into a
 * LoreEvent tagged BRANCH_PUSH_FRAGMENT_END.
 */
namespace LoreVcs.Types.Events;
using LoreVcs.Types.Enums;

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
unsafe internal struct _LoreBranchPushFragmentEndEventData
{
    /// <summary>
    /// Read in declared order; swapping these two fields would swap the values the accessors
    /// return.
    /// </summary>
    ulong fragments;
    ulong bytes_transferred;

    public ulong Fragments => this.fragments;
    public ulong BytesTransferred => this.bytes_transferred;
}

public sealed class LoreBranchPushFragmentEndEventDataFFI : System.IDisposable
{
    private unsafe _LoreBranchPushFragmentEndEventData* loreEvent;
    private bool disposed = false;

    unsafe private LoreBranchPushFragmentEndEventDataFFI(_LoreBranchPushFragmentEndEventData* input) {
        this.loreEvent = input;
    }

    internal unsafe static LoreBranchPushFragmentEndEventDataFFI From(_LoreBranchPushFragmentEndEventData* input) {
        return new LoreBranchPushFragmentEndEventDataFFI(input);
    }

    unsafe private void VerifyPropertyAccess() {
        if (this.disposed || (this.loreEvent == null)) {
            // A null pointer is treated like a disposed wrapper, so the same exception covers both
            // cases.
            throw new System.ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }

    public ulong Fragments { 
        get
        {
            unsafe {
                this.VerifyPropertyAccess();
                return this.loreEvent->Fragments;
            }
        }
    }
    public ulong BytesTransferred { 
        get
        {
            unsafe {
                this.VerifyPropertyAccess();
                return this.loreEvent->BytesTransferred;
            }
        }
    }

    /// <summary>
    /// The counters are copied as is, with no comparison against any earlier total; checking them
    /// against the begin event is left to the caller.
    /// </summary>
    public LoreBranchPushFragmentEndEventData Clone() {
        unsafe {
            this.VerifyPropertyAccess();
            return new LoreBranchPushFragmentEndEventData {
                Fragments = this.Fragments,
                BytesTransferred = this.BytesTransferred
            };
        }
    }

    public void Dispose() {
        // Only flips the flag; the native struct is not released by this class.
        this.disposed = true;
    }
}

public sealed class LoreBranchPushFragmentEndEventData : LoreEvent
{
    /// <summary>
    /// Defaults to 0 for an event built by hand.
    /// </summary>
    public ulong Fragments { get; set; }
    public ulong BytesTransferred { get; set; }

    public LoreBranchPushFragmentEndEventData() : base(LoreEventTag.BRANCH_PUSH_FRAGMENT_END)
    {
    }

}
