/*
 * Exposes one node of a repository state dump: a name, a numeric id with parent and sibling ids, a
 * mode, a size, flags and a type-data string. The internal sequential struct converts its two
 * LoreString fields with LoreString.ToNative on every read rather than once. The FFI wrapper
 * guards each read with VerifyPropertyAccess, and Clone gathers all eight values into
 * LoreRepositoryStateDumpNodeEventData, tagged REPOSITORY_STATE_DUMP_NODE, whose strings default
 * to empty.
 */
using System;
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events {
  /// <summary>
  /// Event Data for Repository State Dump Node
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  internal struct _LoreRepositoryStateDumpNodeEventData {
    private LoreString name;
    private uint id;
    private uint parent;
    private uint sibling;
    private short mode;
    private ulong size;
    private short flags;
    private LoreString type_data;
    /// <summary>
    /// Each read of Name or TypeData calls ToNative again, so reading Name twice converts the same
    /// string twice.
    /// </summary>
    public string Name => LoreString.ToNative(this.name);
    public uint Id => this.id;
    public uint Parent => this.parent;
    public uint Sibling => this.sibling;
    public short Mode => this.mode;
    public ulong Size => this.size;
    public short Flags => this.flags;
    public string TypeData => LoreString.ToNative(this.type_data);
  }

  public sealed class LoreRepositoryStateDumpNodeEventDataFFI : IDisposable {
    private unsafe _LoreRepositoryStateDumpNodeEventData* loreEvent;
    private bool disposed = false;

    private unsafe LoreRepositoryStateDumpNodeEventDataFFI(_LoreRepositoryStateDumpNodeEventData* input) {
      this.loreEvent = input;
    }

    internal static unsafe LoreRepositoryStateDumpNodeEventDataFFI From(_LoreRepositoryStateDumpNodeEventData* input) {
      return new LoreRepositoryStateDumpNodeEventDataFFI(input);
    }

    /// <summary>
    /// A disposed wrapper, or one built by From from a null pointer, throws here before any
    /// dereference.
    /// </summary>
    private unsafe void VerifyPropertyAccess() {
      if (disposed || loreEvent == null) {
        throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
      }
    }

    public unsafe string Name {
      get {
        VerifyPropertyAccess();
        return loreEvent->Name;
      }
    }

    public unsafe uint Id {
      get {
        VerifyPropertyAccess();
        return loreEvent->Id;
      }
    }

    public unsafe uint Parent {
      get {
        VerifyPropertyAccess();
        return loreEvent->Parent;
      }
    }

    public unsafe uint Sibling {
      get {
        VerifyPropertyAccess();
        return loreEvent->Sibling;
      }
    }

    public unsafe short Mode {
      get {
        VerifyPropertyAccess();
        return loreEvent->Mode;
      }
    }

    public unsafe ulong Size {
      get {
        VerifyPropertyAccess();
        return loreEvent->Size;
      }
    }

    public unsafe short Flags {
      get {
        VerifyPropertyAccess();
        return loreEvent->Flags;
      }
    }

    public unsafe string TypeData {
      get {
        VerifyPropertyAccess();
        return loreEvent->TypeData;
      }
    }

    /// <summary>
    /// Each getter runs once here, so Name and TypeData are converted once each; the copy holds
    /// only strings and numbers and keeps working after Dispose.
    /// </summary>
    public LoreRepositoryStateDumpNodeEventData Clone() {
      VerifyPropertyAccess();
      return new LoreRepositoryStateDumpNodeEventData() {
        Name = this.Name,
        Id = this.Id,
        Parent = this.Parent,
        Sibling = this.Sibling,
        Mode = this.Mode,
        Size = this.Size,
        Flags = this.Flags,
        TypeData = this.TypeData,
      };
    }

    /// <summary>
    /// Only flips the flag; the pointer is kept and nothing is freed.
    /// </summary>
    public void Dispose() {
      disposed = true;
    }
  }

  public sealed class LoreRepositoryStateDumpNodeEventData : LoreEvent {
    public LoreRepositoryStateDumpNodeEventData() : base(LoreEventTag.REPOSITORY_STATE_DUMP_NODE) { }
    public uint Id { get; set; }
    public uint Parent { get; set; }
    public uint Sibling { get; set; }
    public short Mode { get; set; }
    public ulong Size { get; set; }
    public short Flags { get; set; }
    public string Name { get; set; } = string.Empty;
    public string TypeData { get; set; } = string.Empty;
  }
}
