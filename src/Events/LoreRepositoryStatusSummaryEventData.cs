/*
 * Carries per-kind change counts for a repository status: adds, deletes, modifies, moves and
 * copies, each a 64-bit value. A sequential struct is read through a pointer held by the FFI
 * wrapper, and each getter checks VerifyPropertyAccess first. Clone copies the five counts into a
 * LoreRepositoryStatusSummaryEventData object that no longer needs the pointer.
 */
using System;
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events {
  /// <summary>
  /// All five counts have the same width, so a reordering still compiles and runs but reports one
  /// count under another's name.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  internal struct _LoreRepositoryStatusSummaryEventData {
    private ulong adds;
    private ulong deletes;
    private ulong modifies;
    private ulong moves;
    private ulong copies;
    public ulong Adds { get { return adds; } }
    public ulong Deletes { get { return deletes; } }
    public ulong Modifies { get { return modifies; } }
    public ulong Moves { get { return moves; } }
    public ulong Copies { get { return copies; } }
  }

  public sealed class LoreRepositoryStatusSummaryEventDataFFI : IDisposable {
    private unsafe _LoreRepositoryStatusSummaryEventData* loreEvent;
    private bool disposed = false;

    private unsafe LoreRepositoryStatusSummaryEventDataFFI(_LoreRepositoryStatusSummaryEventData* input) {
      this.loreEvent = input;
    }

    internal static unsafe LoreRepositoryStatusSummaryEventDataFFI From(_LoreRepositoryStatusSummaryEventData* input) {
      return new LoreRepositoryStatusSummaryEventDataFFI(input);
    }

    /// <summary>
    /// Throws when Dispose has run or the wrapper holds a null pointer.
    /// </summary>
    private unsafe void VerifyPropertyAccess() {
      if (disposed || loreEvent == null) {
        throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
      }
    }

    public unsafe ulong Adds {
      get {
        VerifyPropertyAccess();
        return loreEvent->Adds;
      }
    }

    public unsafe ulong Deletes {
      get {
        VerifyPropertyAccess();
        return loreEvent->Deletes;
      }
    }

    public unsafe ulong Modifies {
      get {
        VerifyPropertyAccess();
        return loreEvent->Modifies;
      }
    }

    public unsafe ulong Moves {
      get {
        VerifyPropertyAccess();
        return loreEvent->Moves;
      }
    }

    public unsafe ulong Copies {
      get {
        VerifyPropertyAccess();
        return loreEvent->Copies;
      }
    }

    /// <summary>
    /// The check runs before any object is created, so a disposed wrapper throws without producing
    /// a copy.
    /// </summary>
    public LoreRepositoryStatusSummaryEventData Clone() {
      VerifyPropertyAccess();
      return new LoreRepositoryStatusSummaryEventData() {
        Adds = this.Adds,
        Deletes = this.Deletes,
        Modifies = this.Modifies,
        Moves = this.Moves,
        Copies = this.Copies,
      };
    }

    /// <summary>
    /// Sets the flag only; the pointer is kept.
    /// </summary>
    public void Dispose() {
      disposed = true;
    }
  }
}
