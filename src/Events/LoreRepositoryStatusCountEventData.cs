/*
 * Carries the directory and file counts of a repository status. They are read from a sequential
 * struct through a guarded pointer wrapper and copied by Clone into
 * LoreRepositoryStatusCountEventData, tagged REPOSITORY_STATUS_COUNT. Reads throw once Dispose has
 * run or when the pointer is null.
 */
using System;
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events {
  /// <summary>
  /// Both fields are 64-bit, so swapping them compiles and runs but silently swaps the two counts.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  internal struct _LoreRepositoryStatusCountEventData {
    private ulong directories;
    private ulong files;
    public ulong Directories { get { return directories; } }
    public ulong Files { get { return files; } }
  }

  public sealed class LoreRepositoryStatusCountEventDataFFI : IDisposable {
    private unsafe _LoreRepositoryStatusCountEventData* loreEvent;
    private bool disposed = false;

    private unsafe LoreRepositoryStatusCountEventDataFFI(_LoreRepositoryStatusCountEventData* input) {
      this.loreEvent = input;
    }

    internal static unsafe LoreRepositoryStatusCountEventDataFFI From(_LoreRepositoryStatusCountEventData* input) {
      return new LoreRepositoryStatusCountEventDataFFI(input);
    }

    private unsafe void VerifyPropertyAccess() {
      if (disposed || loreEvent == null) {
        throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
      }
    }

    public unsafe ulong Directories {
      get {
        VerifyPropertyAccess();
        return loreEvent->Directories;
      }
    }

    public unsafe ulong Files {
      get {
        VerifyPropertyAccess();
        return loreEvent->Files;
      }
    }

    /// <summary>
    /// The copy holds two plain ulong values, so it stays valid after the wrapper is disposed.
    /// </summary>
    public LoreRepositoryStatusCountEventData Clone() {
      VerifyPropertyAccess();
      return new LoreRepositoryStatusCountEventData() {
        Directories = this.Directories,
        Files = this.Files,
      };
    }

    public void Dispose() {
      disposed = true;
    }
  }

  public sealed class LoreRepositoryStatusCountEventData : LoreEvent {
    public LoreRepositoryStatusCountEventData() : base(LoreEventTag.REPOSITORY_STATUS_COUNT) { }
    public ulong Directories { get; set; }
    public ulong Files { get; set; }
  }
}
