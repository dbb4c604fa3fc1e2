/*
 * Reports one remote verify-fragment result: an address hash and context, corrupted and healed
 * flags, and an error string. A sequential struct read through a pointer turns the two byte flags
 * into bools and converts the LoreString with LoreString.ToNative on each read. The FFI wrapper
 * guards each read. Clone copies the values into LoreRepositoryVerifyFragmentRemoteEventData,
 * tagged REPOSITORY_VERIFY_FRAGMENT_REMOTE, with hash and context turned into byte arrays through
 * Data.
 */
using System;
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events {
  /// <summary>
  /// Event Data for Repository Verify Fragment Remote
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  internal struct _LoreRepositoryVerifyFragmentRemoteEventData {
    private LoreHash address_hash;
    private LoreContext address_context;
    private byte corrupted;
    private byte healed;
    private LoreString error;
    public LoreHash AddressHash => this.address_hash;
    public LoreContext AddressContext => this.address_context;
    /// <summary>
    /// Any nonzero byte reads as true: 0 gives false, and 1 or 3 give true.
    /// </summary>
    public bool Corrupted => Convert.ToBoolean(this.corrupted);
    public bool Healed => Convert.ToBoolean(this.healed);
    public string Error => LoreString.ToNative(this.error);
  }

  public sealed class LoreRepositoryVerifyFragmentRemoteEventDataFFI : IDisposable {
    private unsafe _LoreRepositoryVerifyFragmentRemoteEventData* loreEvent;
    private bool disposed = false;

    private unsafe LoreRepositoryVerifyFragmentRemoteEventDataFFI(_LoreRepositoryVerifyFragmentRemoteEventData* input) {
      this.loreEvent = input;
    }

    internal static unsafe LoreRepositoryVerifyFragmentRemoteEventDataFFI From(_LoreRepositoryVerifyFragmentRemoteEventData* input) {
      return new LoreRepositoryVerifyFragmentRemoteEventDataFFI(input);
    }

    /// <summary>
    /// Throws when Dispose has run or when From was given a null pointer.
    /// </summary>
    private unsafe void VerifyPropertyAccess() {
      if (disposed || loreEvent == null) {
        throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
      }
    }

    public unsafe LoreHash AddressHash {
      get {
        VerifyPropertyAccess();
        return loreEvent->AddressHash;
      }
    }

    public unsafe LoreContext AddressContext {
      get {
        VerifyPropertyAccess();
        return loreEvent->AddressContext;
      }
    }

    public unsafe bool Corrupted {
      get {
        VerifyPropertyAccess();
        return loreEvent->Corrupted;
      }
    }

    public unsafe bool Healed {
      get {
        VerifyPropertyAccess();
        return loreEvent->Healed;
      }
    }

    public unsafe string Error {
      get {
        VerifyPropertyAccess();
        return loreEvent->Error;
      }
    }

    /// <summary>
    /// The flags and the converted Error string no longer depend on the pointer after this call;
    /// the hash and context come from their Data members.
    /// </summary>
    public LoreRepositoryVerifyFragmentRemoteEventData Clone() {
      VerifyPropertyAccess();
      return new LoreRepositoryVerifyFragmentRemoteEventData() {
        AddressHash = this.AddressHash.Data,
        AddressContext = this.AddressContext.Data,
        Corrupted = this.Corrupted,
        Healed = this.Healed,
        Error = this.Error,
      };
    }

    /// <summary>
    /// Only flips the flag; the pointer is left in place.
    /// </summary>
    public void Dispose() {
      disposed = true;
    }
  }

  /// <summary>
  /// Both byte arrays default to empty and Error to an empty string.
  /// </summary>
  public sealed class LoreRepositoryVerifyFragmentRemoteEventData : LoreEvent {
    public LoreRepositoryVerifyFragmentRemoteEventData() : base(LoreEventTag.REPOSITORY_VERIFY_FRAGMENT_REMOTE) { }
    public byte[] AddressHash { get; set; } = Array.Empty<byte>();
    public byte[] AddressContext { get; set; } = Array.Empty<byte>();
    public bool Corrupted { get; set; }
    public bool Healed { get; set; }
    public string Error { get; set; } = string.Empty;
  }
}
