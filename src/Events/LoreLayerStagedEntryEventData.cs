/*
 * Decodes a layer staged-entry event: a target path, a source repository id and a staged file
 * count. The FFI wrapper reads them through a borrowed pointer after checking that it is neither
 * disposed nor null. Clone produces a LoreLayerStagedEntryEventData tagged LAYER_STAGED_ENTRY,
 * converting the path to a string and the id to its Data byte array.
 */
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
internal struct _LoreLayerStagedEntryEventData
{
    private LoreString target_path;
    private LoreRepositoryId source_repository;
    /// <summary>
    /// A fixed 64-bit count placed after the id. Its offset depends on the sizes of the two fields
    /// before it.
    /// </summary>
    private ulong staged_file_count;

    /// <summary>
    /// Calls LoreString.ToNative on every access, so the path is converted anew each time it is
    /// read.
    /// </summary>
    public string TargetPath => LoreString.ToNative(target_path);
    public LoreRepositoryId SourceRepository => source_repository;
    public ulong StagedFileCount => staged_file_count;
};

public sealed class LoreLayerStagedEntryEventDataFFI : IDisposable
{
    private unsafe _LoreLayerStagedEntryEventData* loreEvent;
    private bool disposed = false;
    
    unsafe private LoreLayerStagedEntryEventDataFFI(_LoreLayerStagedEntryEventData* input) { 
        loreEvent = input; 
    }

    internal static unsafe LoreLayerStagedEntryEventDataFFI From(_LoreLayerStagedEntryEventData* input) {
        return new LoreLayerStagedEntryEventDataFFI(input);
    }

    unsafe private void VerifyPropertyAccess() {
        if (disposed || loreEvent == null) {
            throw new ObjectDisposedException(nameof(LoreEventFFI) + " can be decoded only inside the event callback handler.");
        }
    }

    public unsafe string TargetPath { get { VerifyPropertyAccess(); return loreEvent->TargetPath; } }
    public unsafe LoreRepositoryId SourceRepository { get { VerifyPropertyAccess(); return loreEvent->SourceRepository; } }
    public unsafe ulong StagedFileCount { get { VerifyPropertyAccess(); return loreEvent->StagedFileCount; } }

    /// <summary>
    /// Checks access first, then copies the path as converted, the id as its Data bytes and the
    /// count as a number into a managed event that does not use the pointer.
    /// </summary>
    public LoreLayerStagedEntryEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreLayerStagedEntryEventData
        {
            TargetPath = TargetPath,
            SourceRepository = SourceRepository.Data,
            StagedFileCount = StagedFileCount
        };
    }

    public void Dispose() {
        disposed = true;
    }
}

public sealed class LoreLayerStagedEntryEventData : LoreEvent {
    /// <summary>
    /// Defaults to an empty path and an empty id array. The count defaults to 0.
    /// </summary>
    public string TargetPath { get; set; } = string.Empty;
    public byte[] SourceRepository { get; set; } = [];
    public ulong StagedFileCount { get; set; }

    public LoreLayerStagedEntryEventData() : base(LoreEventTag.LAYER_STAGED_ENTRY) {
    }
}
