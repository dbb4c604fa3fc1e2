/*
 * Reports the revision state of a repository branch. It holds repository and branch ids, the
 * branch name, six revision hashes (current, staged, merged, merged parent branch, local, remote),
 * three revision numbers and five yes/no flags about local and remote state. The internal
 * sequential struct is read through a pointer. Byte flags become bools, and branch_name is
 * converted with LoreString.ToNative on each read. The FFI wrapper guards every read, and Clone
 * copies all seventeen values into LoreRepositoryStatusRevisionEventData, tagged
 * REPOSITORY_STATUS_REVISION. In that copy, ids and hashes become byte arrays through their Data
 * members.
 */
using System;
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events {
  /// <summary>
  /// Event Data for Repository Status Revision
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  internal struct _LoreRepositoryStatusRevisionEventData {
    private LoreRepositoryId repository;
    private LoreBranchId branch;
    private LoreString branch_name;
    private LoreHash revision;
    /// <summary>
    /// Only the current, local and remote revisions carry a number next to their hash; the staged
    /// and merged revisions are hashes alone.
    /// </summary>
    private ulong revision_number;
    private LoreHash revision_staged;
    private LoreHash revision_merged;
    private LoreHash revision_merged_parent_branch;
    private LoreHash revision_local;
    private ulong revision_local_number;
    private LoreHash revision_remote;
    private ulong revision_remote_number;
    private byte is_local_ahead;
    private byte is_remote_ahead;
    private byte remote_available;
    private byte remote_authorized;
    private byte remote_branch_exist;
    public LoreRepositoryId Repository => this.repository;
    public LoreBranchId Branch => this.branch;
    public string BranchName => LoreString.ToNative(this.branch_name);
    public LoreHash Revision => this.revision;
    public ulong RevisionNumber => this.revision_number;
    public LoreHash RevisionStaged => this.revision_staged;
    public LoreHash RevisionMerged => this.revision_merged;
    public LoreHash RevisionMergedParentBranch => this.revision_merged_parent_branch;
    public LoreHash RevisionLocal => this.revision_local;
    public ulong RevisionLocalNumber => this.revision_local_number;
    public LoreHash RevisionRemote => this.revision_remote;
    public ulong RevisionRemoteNumber => this.revision_remote_number;
    /// <summary>
    /// Any nonzero byte reads as true: 0 gives false, and 1 or 7 give true.
    /// </summary>
    public bool IsLocalAhead => Convert.ToBoolean(this.is_local_ahead);
    public bool IsRemoteAhead => Convert.ToBoolean(this.is_remote_ahead);
    public bool RemoteAvailable => Convert.ToBoolean(this.remote_available);
    public bool RemoteAuthorized => Convert.ToBoolean(this.remote_authorized);
    public bool RemoteBranchExist => Convert.ToBoolean(this.remote_branch_exist);
  }

  public sealed class LoreRepositoryStatusRevisionEventDataFFI : IDisposable {
    private unsafe _LoreRepositoryStatusRevisionEventData* loreEvent;
    private bool disposed = false;

    private unsafe LoreRepositoryStatusRevisionEventDataFFI(_LoreRepositoryStatusRevisionEventData* input) {
      this.loreEvent = input;
    }

    internal static unsafe LoreRepositoryStatusRevisionEventDataFFI From(_LoreRepositoryStatusRevisionEventData* input) {
      return new LoreRepositoryStatusRevisionEventDataFFI(input);
    }

    /// <summary>
    /// Throws on a disposed wrapper or a null pointer, before any dereference.
    /// </summary>
    private unsafe void VerifyPropertyAccess() {
      if (disposed || loreEvent == null) {
        throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
      }
    }

    public unsafe LoreRepositoryId Repository {
      get {
        VerifyPropertyAccess();
        return loreEvent->Repository;
      }
    }

    public unsafe LoreBranchId Branch {
      get {
        VerifyPropertyAccess();
        return loreEvent->Branch;
      }
    }

    public unsafe string BranchName {
      get {
        VerifyPropertyAccess();
        return loreEvent->BranchName;
      }
    }

    public unsafe LoreHash Revision {
      get {
        VerifyPropertyAccess();
        return loreEvent->Revision;
      }
    }

    public unsafe ulong RevisionNumber {
      get {
        VerifyPropertyAccess();
        return loreEvent->RevisionNumber;
      }
    }

    public unsafe LoreHash RevisionStaged {
      get {
        VerifyPropertyAccess();
        return loreEvent->RevisionStaged;
      }
    }

    public unsafe LoreHash RevisionMerged {
      get {
        VerifyPropertyAccess();
        return loreEvent->RevisionMerged;
      }
    }

    public unsafe LoreHash RevisionMergedParentBranch {
      get {
        VerifyPropertyAccess();
        return loreEvent->RevisionMergedParentBranch;
      }
    }

    public unsafe LoreHash RevisionLocal {
      get {
        VerifyPropertyAccess();
        return loreEvent->RevisionLocal;
      }
    }

    public unsafe ulong RevisionLocalNumber {
      get {
        VerifyPropertyAccess();
        return loreEvent->RevisionLocalNumber;
      }
    }

    public unsafe LoreHash RevisionRemote {
      get {
        VerifyPropertyAccess();
        return loreEvent->RevisionRemote;
      }
    }

    public unsafe ulong RevisionRemoteNumber {
      get {
        VerifyPropertyAccess();
        return loreEvent->RevisionRemoteNumber;
      }
    }

    public unsafe bool IsLocalAhead {
      get {
        VerifyPropertyAccess();
        return loreEvent->IsLocalAhead;
      }
    }

    public unsafe bool IsRemoteAhead {
      get {
        VerifyPropertyAccess();
        return loreEvent->IsRemoteAhead;
      }
    }

    public unsafe bool RemoteAvailable {
      get {
        VerifyPropertyAccess();
        return loreEvent->RemoteAvailable;
      }
    }

    public unsafe bool RemoteAuthorized {
      get {
        VerifyPropertyAccess();
        return loreEvent->RemoteAuthorized;
      }
    }

    public unsafe bool RemoteBranchExist {
      get {
        VerifyPropertyAccess();
        return loreEvent->RemoteBranchExist;
      }
    }

    /// <summary>
    /// Each getter is called once. Ids and hashes pass through Data into the byte[] properties,
    /// while numbers, flags and the converted branch name are plain values that no longer depend on
    /// the pointer.
    /// </summary>
    public LoreRepositoryStatusRevisionEventData Clone() {
      VerifyPropertyAccess();
      return new LoreRepositoryStatusRevisionEventData() {
        Repository = this.Repository.Data,
        Branch = this.Branch.Data,
        BranchName = this.BranchName,
        Revision = this.Revision.Data,
        RevisionNumber = this.RevisionNumber,
        RevisionStaged = this.RevisionStaged.Data,
        RevisionMerged = this.RevisionMerged.Data,
        RevisionMergedParentBranch = this.RevisionMergedParentBranch.Data,
        RevisionLocal = this.RevisionLocal.Data,
        RevisionLocalNumber = this.RevisionLocalNumber,
        RevisionRemote = this.RevisionRemote.Data,
        RevisionRemoteNumber = this.RevisionRemoteNumber,
        IsLocalAhead = this.IsLocalAhead,
        IsRemoteAhead = this.IsRemoteAhead,
        RemoteAvailable = this.RemoteAvailable,
        RemoteAuthorized = this.RemoteAuthorized,
        RemoteBranchExist = this.RemoteBranchExist,
      };
    }

    /// <summary>
    /// Only sets the flag; nothing is freed and the pointer is not cleared.
    /// </summary>
    public void Dispose() {
      disposed = true;
    }
  }

  /// <summary>
  /// Every byte[] property defaults to an empty array and BranchName to an empty string, so an
  /// instance not filled by Clone has zero-length hashes rather than null ones.
  /// </summary>
  public sealed class LoreRepositoryStatusRevisionEventData : LoreEvent {
    public LoreRepositoryStatusRevisionEventData() : base(LoreEventTag.REPOSITORY_STATUS_REVISION) { }
    public byte[] Repository { get; set; } = Array.Empty<byte>();
    public byte[] Branch { get; set; } = Array.Empty<byte>();
    public string BranchName { get; set; } = string.Empty;
    public byte[] Revision { get; set; } = Array.Empty<byte>();
    public ulong RevisionNumber { get; set; }
    public byte[] RevisionStaged { get; set; } = Array.Empty<byte>();
    public byte[] RevisionMerged { get; set; } = Array.Empty<byte>();
    public byte[] RevisionMergedParentBranch { get; set; } = Array.Empty<byte>();
    public byte[] RevisionLocal { get; set; } = Array.Empty<byte>();
    public ulong RevisionLocalNumber { get; set; }
    public byte[] RevisionRemote { get; set; } = Array.Empty<byte>();
    public ulong RevisionRemoteNumber { get; set; }
    public bool IsLocalAhead { get; set; }
    public bool IsRemoteAhead { get; set; }
    public bool RemoteAvailable { get; set; }
    public bool RemoteAuthorized { get; set; }
    public bool RemoteBranchExist { get; set; }
  }
}
