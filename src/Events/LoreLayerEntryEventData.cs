/*
 * Decodes a layer-entry event whose native record has the same five fields, in the same order, as
 * the layer-add record: target path, source repository, source path, metadata and revision. The
 * FFI wrapper guards each read against disposal or a null pointer. Clone builds a
 * LoreLayerEntryEventData tagged LAYER_ENTRY, which keeps the converted strings and the Data byte
 * arrays after the wrapper is gone.
 */
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
internal struct _LoreLayerEntryEventData
{
    /// <summary>
    /// The layout is sequential, so this field order fixes every offset. The struct is separate
    /// from the layer-add one, so either may change without the other.
    /// </summary>
    private LoreString target_path;
    private LoreRepositoryId source_repository;
    private LoreString source_path;
    private LoreString metadata;
    private LoreHash revision;

    /// <summary>
    /// Each read converts the native string again through LoreString.ToNative, so repeated reads
    /// inside a handler repeat the work.
    /// </summary>
    public string TargetPath => LoreString.ToNative(target_path);
    public LoreRepositoryId SourceRepository => source_repository;
    public string SourcePath => LoreString.ToNative(source_path);
    public string Metadata => LoreString.ToNative(metadata);
    public LoreHash Revision => revision;
};

public sealed class LoreLayerEntryEventDataFFI : IDisposable
{
    private unsafe _LoreLayerEntryEventData* loreEvent;
    private bool disposed = false;
    
    unsafe private LoreLayerEntryEventDataFFI(_LoreLayerEntryEventData* input) { 
        loreEvent = input; 
    }

    internal static unsafe LoreLayerEntryEventDataFFI From(_LoreLayerEntryEventData* input) {
        return new LoreLayerEntryEventDataFFI(input);
    }

    unsafe private void VerifyPropertyAccess() {
        if (disposed || loreEvent == null) {
            throw new ObjectDisposedException(nameof(LoreEventFFI) + " can be decoded only inside the event callback handler.");
        }
    }

    public unsafe string TargetPath { get { VerifyPropertyAccess(); return loreEvent->TargetPath; } }
    public unsafe LoreRepositoryId SourceRepository { get { VerifyPropertyAccess(); return loreEvent->SourceRepository; } }
    public unsafe string SourcePath { get { VerifyPropertyAccess(); return loreEvent->SourcePath; } }
    public unsafe string Metadata { get { VerifyPropertyAccess(); return loreEvent->Metadata; } }
    public unsafe LoreHash Revision { get { VerifyPropertyAccess(); return loreEvent->Revision; } }

    /// <summary>
    /// Each value is read through its checked getter after the up-front check. If the wrapper was
    /// disposed, the first check throws before any field is read.
    /// </summary>
    public LoreLayerEntryEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreLayerEntryEventData
        {
            TargetPath = TargetPath,
            SourceRepository = SourceRepository.Data,
            SourcePath = SourcePath,
            Metadata = Metadata,
            Revision = Revision.Data
        };
    }

    public void Dispose() {
        disposed = true;
    }
}

public sealed class LoreLayerEntryEventData : LoreEvent {
    /// <summary>
    /// The defaults keep every member non-null: empty strings for the paths and metadata, and empty
    /// arrays for the id and revision.
    /// </summary>
    public string TargetPath { get; set; } = string.Empty;
    public byte[] SourceRepository { get; set; } = [];
    public string SourcePath { get; set; } = string.Empty;
    public string Metadata { get; set; } = string.Empty;
    public byte[] Revision { get; set; } = [];

    public LoreLayerEntryEventData() : base(LoreEventTag.LAYER_ENTRY) {
    }
}
