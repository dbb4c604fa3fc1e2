/*
 * Wraps a pointer to a verify-fragment record: a hash, group and bucket indexes, an index path,
 * entry and packfile entry counts, a match count, an embedded set of matches and an error string.
 * Every getter checks VerifyPropertyAccess and then returns the field through the struct's own
 * accessor. Matches is the only property that returns another pointer-backed wrapper instead of a
 * value. Clone turns that wrapper into a managed array through the wrapper's own Clone, and copies
 * the rest into LoreRepositoryVerifyFragmentEventData, tagged REPOSITORY_VERIFY_FRAGMENT.
 */
using System;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events {
  /// <summary>
  /// Event Data for Repository Verify Fragment
  /// </summary>
  public sealed class LoreRepositoryVerifyFragmentEventDataFFI : IDisposable {
    private unsafe _LoreRepositoryVerifyFragmentEventData* loreEvent;
    private bool disposed = false;

    private unsafe LoreRepositoryVerifyFragmentEventDataFFI(_LoreRepositoryVerifyFragmentEventData* input) {
      this.loreEvent = input;
    }

    internal static unsafe LoreRepositoryVerifyFragmentEventDataFFI From(_LoreRepositoryVerifyFragmentEventData* input) {
      return new LoreRepositoryVerifyFragmentEventDataFFI(input);
    }

    /// <summary>
    /// Throws on a disposed wrapper or a null pointer, before any dereference.
    /// </summary>
    private unsafe void VerifyPropertyAccess() {
      if (disposed || loreEvent == null) {
        throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
      }
    }

    public unsafe LoreHash Hash {
      get {
        VerifyPropertyAccess();
        return loreEvent->Hash;
      }
    }

    public unsafe uint GroupIndex {
      get {
        VerifyPropertyAccess();
        return loreEvent->GroupIndex;
      }
    }

    public unsafe uint BucketIndex {
      get {
        VerifyPropertyAccess();
        return loreEvent->BucketIndex;
      }
    }

    public unsafe string IndexPath {
      get {
        VerifyPropertyAccess();
        return loreEvent->IndexPath;
      }
    }

    public unsafe uint EntryCount {
      get {
        VerifyPropertyAccess();
        return loreEvent->EntryCount;
      }
    }

    public unsafe uint PackfileEntryCount {
      get {
        VerifyPropertyAccess();
        return loreEvent->PackfileEntryCount;
      }
    }

    public unsafe uint MatchCount {
      get {
        VerifyPropertyAccess();
        return loreEvent->MatchCount;
      }
    }

    public unsafe LoreRepositoryVerifyFragmentMatchEventDataArrayFFI Matches {
      get {
        VerifyPropertyAccess();
        // Passes the address of the Matches field inside the same record, so the returned wrapper
        // reads memory this wrapper points at. Each read builds a new wrapper, and disposing this
        // object changes only this object's flag.
        return LoreRepositoryVerifyFragmentMatchEventDataArrayFFI.From(&loreEvent->Matches);
      }
    }

    public unsafe string Error {
      get {
        VerifyPropertyAccess();
        return loreEvent->Error;
      }
    }

    /// <summary>
    /// MatchCount and the cloned Matches array are taken independently: one from the count field,
    /// the other from the array wrapper's Clone.
    /// </summary>
    public LoreRepositoryVerifyFragmentEventData Clone() {
      VerifyPropertyAccess();
      return new LoreRepositoryVerifyFragmentEventData() {
        Hash = this.Hash.Data,
        GroupIndex = this.GroupIndex,
        BucketIndex = this.BucketIndex,
        IndexPath = this.IndexPath,
        EntryCount = this.EntryCount,
        PackfileEntryCount = this.PackfileEntryCount,
        MatchCount = this.MatchCount,
        Matches = this.Matches.Clone(),
        Error = this.Error,
      };
    }

    /// <summary>
    /// Sets the flag only; the pointer is kept.
    /// </summary>
    public void Dispose() {
      disposed = true;
    }
  }

  /// <summary>
  /// Matches defaults to an empty array and the strings to empty, so unfilled instances hold no
  /// nulls.
  /// </summary>
  public sealed class LoreRepositoryVerifyFragmentEventData : LoreEvent {
    public LoreRepositoryVerifyFragmentEventData() : base(LoreEventTag.REPOSITORY_VERIFY_FRAGMENT) { }
    public byte[] Hash { get; set; } = Array.Empty<byte>();
    public uint GroupIndex { get; set; }
    public uint BucketIndex { get; set; }
    public string IndexPath { get; set; } = string.Empty;
    public uint EntryCount { get; set; }
    public uint PackfileEntryCount { get; set; }
    public uint MatchCount { get; set; }
    public LoreRepositoryVerifyFragmentMatchEventData[] Matches { get; set; } = Array.Empty<LoreRepositoryVerifyFragmentMatchEventData>();
    public string Error { get; set; } = string.Empty;
  }
}
