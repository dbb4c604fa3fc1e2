/*
 * Wraps a native event that reports a revision resolved during a revert, identified by a
 * repository id and a revision hash. The FFI wrapper reads both values from a sequential struct
 * through a pointer, after its disposed and null check. Clone turns each value into a byte array
 * through its Data member and stores both in a LoreEvent tagged REVERT_RESOLVE_REVISION.
 */
namespace LoreVcs.Types.Events;
using LoreVcs.Types.Enums;

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
unsafe internal struct _LoreRevertResolveRevisionEventData
{
    /// <summary>
    /// The repository id comes before the revision hash; the accessors read the fields in this
    /// declared order, so swapping them would misread both values.
    /// </summary>
    LoreRepositoryId repository;
    LoreHash revision;

    public LoreRepositoryId Repository => this.repository;
    public LoreHash Revision => this.revision;
}

public sealed class LoreRevertResolveRevisionEventDataFFI : System.IDisposable
{
    private unsafe _LoreRevertResolveRevisionEventData* loreEvent;
    private bool disposed = false;

    unsafe private LoreRevertResolveRevisionEventDataFFI(_LoreRevertResolveRevisionEventData* input) {
        this.loreEvent = input;
    }

    internal unsafe static LoreRevertResolveRevisionEventDataFFI From(_LoreRevertResolveRevisionEventData* input) {
        return new LoreRevertResolveRevisionEventDataFFI(input);
    }

    unsafe private void VerifyPropertyAccess() {
        if (this.disposed || (this.loreEvent == null)) {
            // Shared by Repository, Revision and Clone; a disposed wrapper or a null pointer stops
            // all three here.
            throw new System.ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }

    public LoreRepositoryId Repository { 
        get
        {
            unsafe {
                this.VerifyPropertyAccess();
                return this.loreEvent->Repository;
            }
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
    /// Both values are read through the guarded properties and kept only as byte arrays, so the
    /// managed event has no link to the pointer.
    /// </summary>
    public LoreRevertResolveRevisionEventData Clone() {
        unsafe {
            this.VerifyPropertyAccess();
            return new LoreRevertResolveRevisionEventData {
                Repository = this.Repository.Data,
                Revision = this.Revision.Data
            };
        }
    }

    public void Dispose() {
        // Only sets the flag; later reads throw.
        this.disposed = true;
    }
}

public sealed class LoreRevertResolveRevisionEventData : LoreEvent
{
    /// <summary>
    /// Both arrays default to empty, so a hand-built event never exposes null.
    /// </summary>
    public byte[] Repository { get; set; } = Array.Empty<byte>();
    public byte[] Revision { get; set; } = Array.Empty<byte>();

    public LoreRevertResolveRevisionEventData() : base(LoreEventTag.REVERT_RESOLVE_REVISION)
    {
    }

}
