/*
 * Reports the start of the fragment transfer in a branch push: how many fragments there are and
 * how many bytes they hold in total. The FFI wrapper reads both counters from a native sequential
 * struct through a pointer, after checking that it is neither disposed nor null. Clone copies the
 * two values into a LoreEvent tagged BRANCH_PUSH_FRAGMENT_BEGIN, which holds no native reference.
 */
namespace LoreVcs.Types.Events;
using LoreVcs.Types.Enums;

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
unsafe internal struct _LoreBranchPushFragmentBeginEventData
{
    /// <summary>
    /// Field order matches the native struct: fragments first, then bytes_total, each 64 bits wide.
    /// </summary>
    ulong fragments;
    ulong bytes_total;

    public ulong Fragments => this.fragments;
    public ulong BytesTotal => this.bytes_total;
}

public sealed class LoreBranchPushFragmentBeginEventDataFFI : System.IDisposable
{
    private unsafe _LoreBranchPushFragmentBeginEventData* loreEvent;
    private bool disposed = false;

    unsafe private LoreBranchPushFragmentBeginEventDataFFI(_LoreBranchPushFragmentBeginEventData* input) {
        this.loreEvent = input;
    }

    internal unsafe static LoreBranchPushFragmentBeginEventDataFFI From(_LoreBranchPushFragmentBeginEventData* input) {
        return new LoreBranchPushFragmentBeginEventDataFFI(input);
    }

    unsafe private void VerifyPropertyAccess() {
        if (this.disposed || (this.loreEvent == null)) {
            // Guards both counters and Clone, so reading after Dispose raises
            // ObjectDisposedException.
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
    public ulong BytesTotal { 
        get
        {
            unsafe {
                this.VerifyPropertyAccess();
                return this.loreEvent->BytesTotal;
            }
        }
    }

    /// <summary>
    /// The values are plain ulongs, so the event needs no conversion; the guard only ensures the
    /// pointer is still valid when read.
    /// </summary>
    public LoreBranchPushFragmentBeginEventData Clone() {
        unsafe {
            this.VerifyPropertyAccess();
            return new LoreBranchPushFragmentBeginEventData {
                Fragments = this.Fragments,
                BytesTotal = this.BytesTotal
            };
        }
    }

    public void Dispose() {
        // Sets the flag and nothing else.
        this.disposed = true;
    }
}

public sealed class LoreBranchPushFragmentBeginEventData : LoreEvent
{
    /// <summary>
    /// Both counters default to 0 when the event is built directly rather than through Clone.
    /// </summary>
    public ulong Fragments { get; set; }
    public ulong BytesTotal { get; set; }

    public LoreBranchPushFragmentBeginEventData() : base(LoreEventTag.BRANCH_PUSH_FRAGMENT_BEGIN)
    {
    }

}
