/*
 * Wraps a native event that reports a revision marked unresolved again during a revert, identified
 * by a repository id and a revision hash. The FFI wrapper reads both values from a sequential
 * struct through a pointer, guarded by a disposed and null check. Clone converts each value to a
 * byte array through Data and stores both in a LoreEvent tagged REVERT_UNRESOLVE_REVISION.
 */
namespace LoreVcs.Types.Events;
using LoreVcs.Types.Enums;

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
unsafe internal struct _LoreRevertUnresolveRevisionEventData
{
    /// <summary>
    /// Repository first, then revision, in the same order as the native struct; reordering the
    /// fields would shift the offset of the hash.
    /// </summary>
    LoreRepositoryId repository;
    LoreHash revision;

    public LoreRepositoryId Repository => this.repository;
    public LoreHash Revision => this.revision;
}

public sealed class LoreRevertUnresolveRevisionEventDataFFI : System.IDisposable
{
    private unsafe _LoreRevertUnresolveRevisionEventData* loreEvent;
    private bool disposed = false;

    unsafe private LoreRevertUnresolveRevisionEventDataFFI(_LoreRevertUnresolveRevisionEventData* input) {
        this.loreEvent = input;
    }

    internal unsafe static LoreRevertUnresolveRevisionEventDataFFI From(_LoreRevertUnresolveRevisionEventData* input) {
        return new LoreRevertUnresolveRevisionEventDataFFI(input);
    }

    unsafe private void VerifyPropertyAccess() {
        if (this.disposed || (this.loreEvent == null)) {
            // Runs before every read and before Clone, so a disposed wrapper or a null pointer
            // throws instead of dereferencing.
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
    /// Each value becomes a byte array through its Data member, and the managed event holds no
    /// pointer back to native memory.
    /// </summary>
    public LoreRevertUnresolveRevisionEventData Clone() {
        unsafe {
            this.VerifyPropertyAccess();
            return new LoreRevertUnresolveRevisionEventData {
                Repository = this.Repository.Data,
                Revision = this.Revision.Data
            };
        }
    }

    public void Dispose() {
        // Marks the wrapper disposed; the pointer is kept but never read again.
        this.disposed = true;
    }
}

public sealed class LoreRevertUnresolveRevisionEventData : LoreEvent
{
    /// <summary>
    /// Both arrays start empty, so an event built directly never holds null.
    /// </summary>
    public byte[] Repository { get; set; } = Array.Empty<byte>();
    public byte[] Revision { get; set; } = Array.Empty<byte>();

    public LoreRevertUnresolveRevisionEventData() : base(LoreEventTag.REVERT_UNRESOLVE_REVISION)
    {
    }

}
