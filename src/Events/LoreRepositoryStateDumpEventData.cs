/*
 * Mirrors a native repository-state-dump record holding a revision number, a revision hash, a tree
 * hash and a tree size, and offers it in two forms. The internal sequential struct is read in
 * place through a pointer held by the FFI wrapper, and each getter checks that the wrapper is
 * still usable before reading through it. Clone copies every field into the managed
 * LoreRepositoryStateDumpEventData, tagged REPOSITORY_STATE_DUMP. Dispose only sets a flag, so any
 * read after it throws.
 */
using System;
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events {
  /// <summary>
  /// With sequential layout, the field order below is the memory layout the pointer is read with,
  /// so reordering, adding or removing a field shifts every later offset.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  internal struct _LoreRepositoryStateDumpEventData {
    private ulong revision_number;
    private LoreHash revision;
    private LoreHash tree_hash;
    private ulong tree_size;
    public ulong RevisionNumber { get { return revision_number; } }
    public LoreHash Revision { get { return revision; } }
    public LoreHash TreeHash { get { return tree_hash; } }
    public ulong TreeSize { get { return tree_size; } }
  }

  public sealed class LoreRepositoryStateDumpEventDataFFI : IDisposable {
    private unsafe _LoreRepositoryStateDumpEventData* loreEvent;
    private bool disposed = false;

    private unsafe LoreRepositoryStateDumpEventDataFFI(_LoreRepositoryStateDumpEventData* input) {
      this.loreEvent = input;
    }

    internal static unsafe LoreRepositoryStateDumpEventDataFFI From(_LoreRepositoryStateDumpEventData* input) {
      return new LoreRepositoryStateDumpEventDataFFI(input);
    }

    /// <summary>
    /// Throws ObjectDisposedException when Dispose has run or when From was given a null pointer;
    /// From accepts null, so that failure only shows at the first property read.
    /// </summary>
    private unsafe void VerifyPropertyAccess() {
      if (disposed || loreEvent == null) {
        throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
      }
    }

    public unsafe ulong RevisionNumber {
      get {
        VerifyPropertyAccess();
        return loreEvent->RevisionNumber;
      }
    }

    public unsafe LoreHash Revision {
      get {
        VerifyPropertyAccess();
        return loreEvent->Revision;
      }
    }

    public unsafe LoreHash TreeHash {
      get {
        VerifyPropertyAccess();
        return loreEvent->TreeHash;
      }
    }

    public unsafe ulong TreeSize {
      get {
        VerifyPropertyAccess();
        return loreEvent->TreeSize;
      }
    }

    /// <summary>
    /// The check runs once before the copy is built and again inside every getter; both hashes
    /// reach the byte-array properties through their Data members.
    /// </summary>
    public LoreRepositoryStateDumpEventData Clone() {
      VerifyPropertyAccess();
      return new LoreRepositoryStateDumpEventData() {
        RevisionNumber = this.RevisionNumber,
        Revision = this.Revision.Data,
        TreeHash = this.TreeHash.Data,
        TreeSize = this.TreeSize,
      };
    }

    public void Dispose() {
      disposed = true;
    }
  }

  public sealed class LoreRepositoryStateDumpEventData : LoreEvent {
    public LoreRepositoryStateDumpEventData() : base(LoreEventTag.REPOSITORY_STATE_DUMP) { }
    public ulong RevisionNumber { get; set; }
    public byte[] Revision { get; set; } = Array.Empty<byte>();
    public byte[] TreeHash { get; set; } = Array.Empty<byte>();
    public ulong TreeSize { get; set; }
  }
}
