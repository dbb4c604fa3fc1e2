/*
 * Carries the summary of a branch push across the native boundary: remote name, repository and
 * branch ids, branch name, remote and local revision hashes, two history counters and four flags.
 * The FFI wrapper reads the sequential struct through a pointer. Each property runs the disposed
 * and null check, then reads one field, converting native strings with LoreString.ToNative and
 * byte flags to bool. Clone gathers every property into a BRANCH_PUSH LoreEvent that holds only
 * strings, byte arrays, counters and booleans, with no pointer back to native memory.
 */
namespace LoreVcs.Types.Events;
using LoreVcs.Types.Enums;
using LoreVcs.Types.Events;

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
unsafe internal struct _LoreBranchPushEventData
{
    /// <summary>
    /// Fields are mapped in declared order; adding, removing or reordering any of them shifts every
    /// later offset and makes each accessor read the wrong bytes.
    /// </summary>
    LoreString remote;
    LoreRepositoryId repository;
    LoreBranchId branch;
    LoreString branch_name;
    LoreHash remote_revision;
    LoreHash local_revision;
    /// <summary>
    /// Two 64-bit counters that the accessors and Clone pass through unchanged, with no check
    /// relating one to the other.
    /// </summary>
    ulong remote_history;
    ulong local_history;
    /// <summary>
    /// Each flag takes one byte.
    /// </summary>
    byte flag_already_pushed;
    byte flag_default;
    byte flag_link;
    byte flag_layer;

    public string Remote => LoreString.ToNative(remote);
    public LoreRepositoryId Repository => this.repository;
    public LoreBranchId Branch => this.branch;
    public string BranchName => LoreString.ToNative(branch_name);
    public LoreHash RemoteRevision => this.remote_revision;
    public LoreHash LocalRevision => this.local_revision;
    public ulong RemoteHistory => this.remote_history;
    public ulong LocalHistory => this.local_history;
    /// <summary>
    /// Convert.ToBoolean maps 0 to false and any other byte to true, so both 1 and 2 read as true.
    /// </summary>
    public bool FlagAlreadyPushed => Convert.ToBoolean(this.flag_already_pushed);
    public bool FlagDefault => Convert.ToBoolean(this.flag_default);
    public bool FlagLink => Convert.ToBoolean(this.flag_link);
    public bool FlagLayer => Convert.ToBoolean(this.flag_layer);
}

public sealed class LoreBranchPushEventDataFFI : System.IDisposable
{
    private unsafe _LoreBranchPushEventData* loreEvent;
    private bool disposed = false;

    unsafe private LoreBranchPushEventDataFFI(_LoreBranchPushEventData* input) {
        this.loreEvent = input;
    }

    internal unsafe static LoreBranchPushEventDataFFI From(_LoreBranchPushEventData* input) {
        return new LoreBranchPushEventDataFFI(input);
    }

    unsafe private void VerifyPropertyAccess() {
        // Every property below calls this first, so reading any field after Dispose, or from a
        // null pointer, throws rather than dereferencing.
        if (this.disposed || (this.loreEvent == null)) {
            throw new System.ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }

    public string Remote { 
        get
        {
            unsafe {
                this.VerifyPropertyAccess();
                return this.loreEvent->Remote;
            }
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
    public LoreBranchId Branch { 
        get
        {
            unsafe {
                this.VerifyPropertyAccess();
                return this.loreEvent->Branch;
            }
        }
    }
    public string BranchName { 
        get
        {
            unsafe {
                this.VerifyPropertyAccess();
                return this.loreEvent->BranchName;
            }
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
    public ulong RemoteHistory { 
        get
        {
            unsafe {
                this.VerifyPropertyAccess();
                return this.loreEvent->RemoteHistory;
            }
        }
    }
    public ulong LocalHistory { 
        get
        {
            unsafe {
                this.VerifyPropertyAccess();
                return this.loreEvent->LocalHistory;
            }
        }
    }
    public bool FlagAlreadyPushed { 
        get
        {
            unsafe {
                this.VerifyPropertyAccess();
                return this.loreEvent->FlagAlreadyPushed;
            }
        }
    }
    public bool FlagDefault { 
        get
        {
            unsafe {
                this.VerifyPropertyAccess();
                return this.loreEvent->FlagDefault;
            }
        }
    }
    public bool FlagLink { 
        get
        {
            unsafe {
                this.VerifyPropertyAccess();
                return this.loreEvent->FlagLink;
            }
        }
    }
    public bool FlagLayer { 
        get
        {
            unsafe {
                this.VerifyPropertyAccess();
                return this.loreEvent->FlagLayer;
            }
        }
    }

    /// <summary>
    /// The guard runs once here and again inside each property read below. A disposed wrapper
    /// therefore throws before anything is built, and a partly filled event is never returned.
    /// </summary>
    public LoreBranchPushEventData Clone() {
        unsafe {
            this.VerifyPropertyAccess();
            // Ids and hashes become byte arrays through their Data members; strings, counters and
            // flags are taken as the properties return them.
            return new LoreBranchPushEventData {
                Remote = this.Remote,
                Repository = this.Repository.Data,
                Branch = this.Branch.Data,
                BranchName = this.BranchName,
                RemoteRevision = this.RemoteRevision.Data,
                LocalRevision = this.LocalRevision.Data,
                RemoteHistory = this.RemoteHistory,
                LocalHistory = this.LocalHistory,
                FlagAlreadyPushed = this.FlagAlreadyPushed,
                FlagDefault = this.FlagDefault,
                FlagLink = this.FlagLink,
                FlagLayer = this.FlagLayer
            };
        }
    }

    public void Dispose() {
        // Only sets the flag. The struct is not released here, and the wrapper must not be read
        // again.
        this.disposed = true;
    }
}

public sealed class LoreBranchPushEventData : LoreEvent
{
    /// <summary>
    /// String and array properties default to empty values instead of null; counters default to 0
    /// and flags to false.
    /// </summary>
    public string Remote { get; set; } = string.Empty;
    public byte[] Repository { get; set; } = Array.Empty<byte>();
    public byte[] Branch { get; set; } = Array.Empty<byte>();
    public string BranchName { get; set; } = string.Empty;
    public byte[] RemoteRevision { get; set; } = Array.Empty<byte>();
    public byte[] LocalRevision { get; set; } = Array.Empty<byte>();
    public ulong RemoteHistory { get; set; }
    public ulong LocalHistory { get; set; }
    public bool FlagAlreadyPushed { get; set; }
    public bool FlagDefault { get; set; }
    public bool FlagLink { get; set; }
    public bool FlagLayer { get; set; }

    public LoreBranchPushEventData() : base(LoreEventTag.BRANCH_PUSH)
    {
    }

}
