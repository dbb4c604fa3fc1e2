/*
 * Decodes a layer-remove event from native memory, the widest record here. It holds two paths, a
 * repository id, a revision hash, two one-byte flags and three 64-bit counters. The FFI wrapper
 * checks its state before each read, converts strings on demand and turns the flag bytes into
 * bool. Clone copies all nine values into a LoreLayerRemoveEventData tagged LAYER_REMOVE, using
 * Data byte arrays for the id and hash.
 */
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
internal struct _LoreLayerRemoveEventData
{
    private LoreString target_path;
    private LoreRepositoryId source_repository;
    private LoreString source_path;
    private LoreHash revision;
    /// <summary>
    /// Both flags are single bytes rather than bool, which fixes their size at one byte each in the
    /// sequential layout.
    /// </summary>
    private byte forced;
    private byte purged;
    /// <summary>
    /// The counters are ulong, a fixed 64 bits on every platform, unlike the pointer-sized nuint
    /// path counts in the begin events.
    /// </summary>
    private ulong file_count;
    private ulong directory_count;
    private ulong modified_count;

    public string TargetPath => LoreString.ToNative(target_path);
    public LoreRepositoryId SourceRepository => source_repository;
    public string SourcePath => LoreString.ToNative(source_path);
    public LoreHash Revision => revision;
    /// <summary>
    /// Convert.ToBoolean maps 0 to false and any other byte to true, so a native value of 2 still
    /// reads as true.
    /// </summary>
    public bool Forced => Convert.ToBoolean(forced);
    public bool Purged => Convert.ToBoolean(purged);
    public ulong FileCount => file_count;
    public ulong DirectoryCount => directory_count;
    public ulong ModifiedCount => modified_count;
};

public sealed class LoreLayerRemoveEventDataFFI : IDisposable
{
    private unsafe _LoreLayerRemoveEventData* loreEvent;
    private bool disposed = false;
    
    unsafe private LoreLayerRemoveEventDataFFI(_LoreLayerRemoveEventData* input) { 
        loreEvent = input; 
    }

    internal static unsafe LoreLayerRemoveEventDataFFI From(_LoreLayerRemoveEventData* input) {
        return new LoreLayerRemoveEventDataFFI(input);
    }

    unsafe private void VerifyPropertyAccess() {
        if (disposed || loreEvent == null) {
            throw new ObjectDisposedException(nameof(LoreEventFFI) + " can be decoded only inside the event callback handler.");
        }
    }

    public unsafe string TargetPath { get { VerifyPropertyAccess(); return loreEvent->TargetPath; } }
    public unsafe LoreRepositoryId SourceRepository { get { VerifyPropertyAccess(); return loreEvent->SourceRepository; } }
    public unsafe string SourcePath { get { VerifyPropertyAccess(); return loreEvent->SourcePath; } }
    public unsafe LoreHash Revision { get { VerifyPropertyAccess(); return loreEvent->Revision; } }
    public unsafe bool Forced { get { VerifyPropertyAccess(); return loreEvent->Forced; } }
    public unsafe bool Purged { get { VerifyPropertyAccess(); return loreEvent->Purged; } }
    public unsafe ulong FileCount { get { VerifyPropertyAccess(); return loreEvent->FileCount; } }
    public unsafe ulong DirectoryCount { get { VerifyPropertyAccess(); return loreEvent->DirectoryCount; } }
    public unsafe ulong ModifiedCount { get { VerifyPropertyAccess(); return loreEvent->ModifiedCount; } }

    /// <summary>
    /// Copies nine values, each read through its checked getter. The strings are converted, the
    /// flags are already bool, and the counters are copied as plain numbers.
    /// </summary>
    public LoreLayerRemoveEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreLayerRemoveEventData
        {
            TargetPath = TargetPath,
            SourceRepository = SourceRepository.Data,
            SourcePath = SourcePath,
            Revision = Revision.Data,
            Forced = Forced,
            Purged = Purged,
            FileCount = FileCount,
            DirectoryCount = DirectoryCount,
            ModifiedCount = ModifiedCount
        };
    }

    public void Dispose() {
        disposed = true;
    }
}

/// <summary>
/// Unset, the strings are empty, the arrays are zero-length, both flags are false and all three
/// counters are 0.
/// </summary>
public sealed class LoreLayerRemoveEventData : LoreEvent {
    public string TargetPath { get; set; } = string.Empty;
    public byte[] SourceRepository { get; set; } = [];
    public string SourcePath { get; set; } = string.Empty;
    public byte[] Revision { get; set; } = [];
    public bool Forced { get; set; }
    public bool Purged { get; set; }
    public ulong FileCount { get; set; }
    public ulong DirectoryCount { get; set; }
    public ulong ModifiedCount { get; set; }

    public LoreLayerRemoveEventData() : base(LoreEventTag.LAYER_REMOVE) {
    }
}
