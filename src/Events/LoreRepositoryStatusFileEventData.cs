/*
 * Describes one path in a repository status listing: its size, file action, node type, eight
 * yes/no flags and a second path. The internal sequential struct keeps each flag as one byte and
 * turns it into a bool on read. It converts both LoreString fields with LoreString.ToNative on
 * each access. The FFI wrapper runs VerifyPropertyAccess before every read. Clone copies all
 * thirteen values into LoreRepositoryStatusFileEventData, tagged REPOSITORY_STATUS_FILE, whose two
 * path strings default to empty.
 */
using System;
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events {
  /// <summary>
  /// Event Data for Repository Status File
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  internal struct _LoreRepositoryStatusFileEventData {
    private LoreString path;
    private ulong size;
    private LoreFileAction action;
    private LoreNodeType type;
    private byte flag_staged;
    private byte flag_merged;
    private byte flag_conflict;
    private byte flag_conflict_unresolved;
    private byte flag_conflict_automerged;
    private byte flag_conflict_mine;
    private byte flag_conflict_theirs;
    private byte flag_dirty;
    private LoreString from_path;
    public string Path => LoreString.ToNative(this.path);
    public ulong Size => this.size;
    public LoreFileAction Action => this.action;
    public LoreNodeType Type => this.type;
    /// <summary>
    /// Convert.ToBoolean on a byte tests for nonzero: a flag byte of 0 gives false, while 1, 2 or
    /// 255 all give true.
    /// </summary>
    public bool FlagStaged => Convert.ToBoolean(this.flag_staged);
    public bool FlagMerged => Convert.ToBoolean(this.flag_merged);
    public bool FlagConflict => Convert.ToBoolean(this.flag_conflict);
    public bool FlagConflictUnresolved => Convert.ToBoolean(this.flag_conflict_unresolved);
    public bool FlagConflictAutomerged => Convert.ToBoolean(this.flag_conflict_automerged);
    public bool FlagConflictMine => Convert.ToBoolean(this.flag_conflict_mine);
    public bool FlagConflictTheirs => Convert.ToBoolean(this.flag_conflict_theirs);
    public bool FlagDirty => Convert.ToBoolean(this.flag_dirty);
    public string FromPath => LoreString.ToNative(this.from_path);
  }

  public sealed class LoreRepositoryStatusFileEventDataFFI : IDisposable {
    private unsafe _LoreRepositoryStatusFileEventData* loreEvent;
    private bool disposed = false;

    private unsafe LoreRepositoryStatusFileEventDataFFI(_LoreRepositoryStatusFileEventData* input) {
      this.loreEvent = input;
    }

    internal static unsafe LoreRepositoryStatusFileEventDataFFI From(_LoreRepositoryStatusFileEventData* input) {
      return new LoreRepositoryStatusFileEventDataFFI(input);
    }

    /// <summary>
    /// A disposed wrapper, or one made from a null pointer, throws before the pointer is
    /// dereferenced.
    /// </summary>
    private unsafe void VerifyPropertyAccess() {
      if (disposed || loreEvent == null) {
        throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
      }
    }

    public unsafe string Path {
      get {
        VerifyPropertyAccess();
        return loreEvent->Path;
      }
    }

    public unsafe ulong Size {
      get {
        VerifyPropertyAccess();
        return loreEvent->Size;
      }
    }

    public unsafe LoreFileAction Action {
      get {
        VerifyPropertyAccess();
        return loreEvent->Action;
      }
    }

    public unsafe LoreNodeType Type {
      get {
        VerifyPropertyAccess();
        return loreEvent->Type;
      }
    }

    public unsafe bool FlagStaged {
      get {
        VerifyPropertyAccess();
        return loreEvent->FlagStaged;
      }
    }

    public unsafe bool FlagMerged {
      get {
        VerifyPropertyAccess();
        return loreEvent->FlagMerged;
      }
    }

    public unsafe bool FlagConflict {
      get {
        VerifyPropertyAccess();
        return loreEvent->FlagConflict;
      }
    }

    public unsafe bool FlagConflictUnresolved {
      get {
        VerifyPropertyAccess();
        return loreEvent->FlagConflictUnresolved;
      }
    }

    public unsafe bool FlagConflictAutomerged {
      get {
        VerifyPropertyAccess();
        return loreEvent->FlagConflictAutomerged;
      }
    }

    public unsafe bool FlagConflictMine {
      get {
        VerifyPropertyAccess();
        return loreEvent->FlagConflictMine;
      }
    }

    public unsafe bool FlagConflictTheirs {
      get {
        VerifyPropertyAccess();
        return loreEvent->FlagConflictTheirs;
      }
    }

    public unsafe bool FlagDirty {
      get {
        VerifyPropertyAccess();
        return loreEvent->FlagDirty;
      }
    }

    public unsafe string FromPath {
      get {
        VerifyPropertyAccess();
        return loreEvent->FromPath;
      }
    }

    /// <summary>
    /// Each property is read through its own getter, so VerifyPropertyAccess runs again for each
    /// one, and Path and FromPath are each converted once. The copy holds only strings, numbers,
    /// enums and bools, so it outlives the wrapper.
    /// </summary>
    public LoreRepositoryStatusFileEventData Clone() {
      VerifyPropertyAccess();
      return new LoreRepositoryStatusFileEventData() {
        Path = this.Path,
        Size = this.Size,
        Action = this.Action,
        Type = this.Type,
        FlagStaged = this.FlagStaged,
        FlagMerged = this.FlagMerged,
        FlagConflict = this.FlagConflict,
        FlagConflictUnresolved = this.FlagConflictUnresolved,
        FlagConflictAutomerged = this.FlagConflictAutomerged,
        FlagConflictMine = this.FlagConflictMine,
        FlagConflictTheirs = this.FlagConflictTheirs,
        FlagDirty = this.FlagDirty,
        FromPath = this.FromPath,
      };
    }

    /// <summary>
    /// Sets the flag only; the pointer and the memory it refers to are left as they are.
    /// </summary>
    public void Dispose() {
      disposed = true;
    }
  }

  /// <summary>
  /// Path and FromPath start as empty strings, so an instance built without Clone reports empty
  /// rather than null unless a caller assigns null.
  /// </summary>
  public sealed class LoreRepositoryStatusFileEventData : LoreEvent {
    public LoreRepositoryStatusFileEventData() : base(LoreEventTag.REPOSITORY_STATUS_FILE) { }
    public string Path { get; set; } = string.Empty;
    public ulong Size { get; set; }
    public LoreFileAction Action { get; set; }
    public LoreNodeType Type { get; set; }
    public bool FlagStaged { get; set; }
    public bool FlagMerged { get; set; }
    public bool FlagConflict { get; set; }
    public bool FlagConflictUnresolved { get; set; }
    public bool FlagConflictAutomerged { get; set; }
    public bool FlagConflictMine { get; set; }
    public bool FlagConflictTheirs { get; set; }
    public bool FlagDirty { get; set; }
    public string FromPath { get; set; } = string.Empty;
  }
}
