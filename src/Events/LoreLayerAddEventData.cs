/*
 * Decodes a layer-add event from native memory. The event holds three LoreString fields (target
 * path, source path and metadata), a repository id and a revision hash. The FFI wrapper checks its
 * state on each read and converts the strings on demand. Clone produces a LoreLayerAddEventData
 * tagged LAYER_ADD, with the strings converted and the id and hash turned into byte arrays through
 * their Data members.
 */
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
internal struct _LoreLayerAddEventData
{
    /// <summary>
    /// The five fields alternate between strings and ids. Their order must match the native record
    /// exactly, because sequential layout places each field after the previous one.
    /// </summary>
    private LoreString target_path;
    private LoreRepositoryId source_repository;
    private LoreString source_path;
    private LoreString metadata;
    private LoreHash revision;

    /// <summary>
    /// The three string properties call LoreString.ToNative on every access, while the id and hash
    /// are returned as stored.
    /// </summary>
    public string TargetPath => LoreString.ToNative(target_path);
    public LoreRepositoryId SourceRepository => source_repository;
    public string SourcePath => LoreString.ToNative(source_path);
    public string Metadata => LoreString.ToNative(metadata);
    public LoreHash Revision => revision;
};

public sealed class LoreLayerAddEventDataFFI : IDisposable
{
    private unsafe _LoreLayerAddEventData* loreEvent;
    private bool disposed = false;
    
    unsafe private LoreLayerAddEventDataFFI(_LoreLayerAddEventData* input) { 
        loreEvent = input; 
    }

    internal static unsafe LoreLayerAddEventDataFFI From(_LoreLayerAddEventData* input) {
        return new LoreLayerAddEventDataFFI(input);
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
    /// Reads all five values through checked getters. The three strings are converted once each
    /// here, and Data turns the id and hash into the byte arrays the managed event stores.
    /// </summary>
    public LoreLayerAddEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreLayerAddEventData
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

public sealed class LoreLayerAddEventData : LoreEvent {
    /// <summary>
    /// Every string defaults to empty and every array to a zero-length array, so a freshly built
    /// event has no null members.
    /// </summary>
    public string TargetPath { get; set; } = string.Empty;
    public byte[] SourceRepository { get; set; } = [];
    public string SourcePath { get; set; } = string.Empty;
    public string Metadata { get; set; } = string.Empty;
    public byte[] Revision { get; set; } = [];

    public LoreLayerAddEventData() : base(LoreEventTag.LAYER_ADD) {
    }
}
