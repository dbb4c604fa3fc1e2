/*
 * Carries a staging revision event, made up of a repository id and a revision hash. The FFI
 * wrapper returns both as native-layout values read through a borrowed, checked pointer. Clone
 * converts them to the byte arrays held by LoreFileStageRevisionEventData, which is tagged
 * FILE_STAGE_REVISION.
 */
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
internal struct _LoreFileStageRevisionEventData
{
    /// <summary>
    /// The repository id comes first and the hash follows it inline. Their order and sizes fix the
    /// offsets that must match the native record.
    /// </summary>
    private LoreRepositoryId repository;
    private LoreHash revision;

    public LoreRepositoryId Repository { get => repository; }
    public LoreHash Revision { get => revision; }
};

public sealed class LoreFileStageRevisionEventDataFFI : IDisposable
{
    private unsafe _LoreFileStageRevisionEventData* loreEvent;
    private bool disposed = false;
    
    unsafe private LoreFileStageRevisionEventDataFFI(_LoreFileStageRevisionEventData* input) { 
        loreEvent = input; 
    }

    internal static unsafe LoreFileStageRevisionEventDataFFI From(_LoreFileStageRevisionEventData* input) {
        return new LoreFileStageRevisionEventDataFFI(input);
    }

    unsafe private void VerifyPropertyAccess() {
        if (disposed || loreEvent == null) {
            throw new ObjectDisposedException(nameof(LoreEventFFI) + " can be decoded only inside the event callback handler.");
        }
    }

    public unsafe LoreRepositoryId Repository { get { VerifyPropertyAccess(); return loreEvent->Repository; } }
    public unsafe LoreHash Revision { get { VerifyPropertyAccess(); return loreEvent->Revision; } }

    /// <summary>
    /// The managed event stores plain byte[], so Clone takes the Data member of each native-layout
    /// value rather than the values themselves.
    /// </summary>
    public LoreFileStageRevisionEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreFileStageRevisionEventData
        {
            Repository = Repository.Data,
            Revision = Revision.Data
        };
    }

    public void Dispose() {
        disposed = true;
    }
}

public sealed class LoreFileStageRevisionEventData : LoreEvent {
    /// <summary>
    /// Both arrays default to empty rather than null, so an event built without Clone still reads
    /// as zero-length.
    /// </summary>
    public byte[] Repository { get; set; } = [];
    public byte[] Revision { get; set; } = [];

    public LoreFileStageRevisionEventData() : base(LoreEventTag.FILE_STAGE_REVISION) {
    }
}
