/*
 * Reports progress of the fragment transfer in a branch push with four raw 64-bit counters:
 * completed and total item counts, and transferred and total bytes. The FFI wrapper reads them
 * from a native sequential struct through a pointer, checking before each read that it is not
 * disposed and the pointer is not null. Clone copies them into a LoreEvent tagged
 * BRANCH_PUSH_FRAGMENT_PROGRESS. Nothing here computes a ratio or checks that a completed value
 * stays within its total, so consumers must handle any such values themselves.
 */
namespace LoreVcs.Types.Events;
using LoreVcs.Types.Enums;

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
unsafe internal struct _LoreBranchPushFragmentProgressEventData
{
    /// <summary>
    /// Four ulongs in declared order; the accessors depend on this exact sequence to read the
    /// matching native values.
    /// </summary>
    ulong complete;
    ulong count;
    ulong bytes_transferred;
    ulong bytes_total;

    public ulong Complete => this.complete;
    public ulong Count => this.count;
    public ulong BytesTransferred => this.bytes_transferred;
    public ulong BytesTotal => this.bytes_total;
}

public sealed class LoreBranchPushFragmentProgressEventDataFFI : System.IDisposable
{
    private unsafe _LoreBranchPushFragmentProgressEventData* loreEvent;
    private bool disposed = false;

    unsafe private LoreBranchPushFragmentProgressEventDataFFI(_LoreBranchPushFragmentProgressEventData* input) {
        this.loreEvent = input;
    }

    internal unsafe static LoreBranchPushFragmentProgressEventDataFFI From(_LoreBranchPushFragmentProgressEventData* input) {
        return new LoreBranchPushFragmentProgressEventDataFFI(input);
    }

    unsafe private void VerifyPropertyAccess() {
        if (this.disposed || (this.loreEvent == null)) {
            // Run by each of the four properties and by Clone, so any access after Dispose throws.
            throw new System.ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }

    public ulong Complete { 
        get
        {
            unsafe {
                this.VerifyPropertyAccess();
                return this.loreEvent->Complete;
            }
        }
    }
    public ulong Count { 
        get
        {
            unsafe {
                this.VerifyPropertyAccess();
                return this.loreEvent->Count;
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
    /// The guard throws before the object is created, so a disposed wrapper never yields a partly
    /// filled progress event.
    /// </summary>
    public LoreBranchPushFragmentProgressEventData Clone() {
        unsafe {
            this.VerifyPropertyAccess();
            // The four reads each run the guard again; each value is passed through unchanged.
            return new LoreBranchPushFragmentProgressEventData {
                Complete = this.Complete,
                Count = this.Count,
                BytesTransferred = this.BytesTransferred,
                BytesTotal = this.BytesTotal
            };
        }
    }

    public void Dispose() {
        // Marks the wrapper disposed; the pointer is kept but no longer followed.
        this.disposed = true;
    }
}

public sealed class LoreBranchPushFragmentProgressEventData : LoreEvent
{
    /// <summary>
    /// All four counters default to 0, so a hand-built event reports no progress.
    /// </summary>
    public ulong Complete { get; set; }
    public ulong Count { get; set; }
    public ulong BytesTransferred { get; set; }
    public ulong BytesTotal { get; set; }

    public LoreBranchPushFragmentProgressEventData() : base(LoreEventTag.BRANCH_PUSH_FRAGMENT_PROGRESS)
    {
    }

}
