/*
 * Carries an unstaging revision event, made up of a repository id and a revision hash, from native
 * memory. The FFI wrapper returns the raw native-layout values after checking its state. Clone
 * turns each one into a byte array on a LoreFileUnstageRevisionEventData tagged
 * FILE_UNSTAGE_REVISION.
 */
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
internal struct _LoreFileUnstageRevisionEventData
{
    /// <summary>
    /// The id is stored inline, followed by the hash. Their sizes set the offset of the revision
    /// within the native record.
    /// </summary>
    private LoreRepositoryId repository;
    private LoreHash revision;

    public LoreRepositoryId Repository { get => repository; }
    public LoreHash Revision { get => revision; }
};

public sealed class LoreFileUnstageRevisionEventDataFFI : IDisposable
{
    private unsafe _LoreFileUnstageRevisionEventData* loreEvent;
    private bool disposed = false;
    
    unsafe private LoreFileUnstageRevisionEventDataFFI(_LoreFileUnstageRevisionEventData* input) { 
        loreEvent = input; 
    }

    internal static unsafe LoreFileUnstageRevisionEventDataFFI From(_LoreFileUnstageRevisionEventData* input) {
        return new LoreFileUnstageRevisionEventDataFFI(input);
    }

    unsafe private void VerifyPropertyAccess() {
        if (disposed || loreEvent == null) {
            throw new ObjectDisposedException(nameof(LoreEventFFI) + " can be decoded only inside the event callback handler.");
        }
    }

    public unsafe LoreRepositoryId Repository { get { VerifyPropertyAccess(); return loreEvent->Repository; } }
    public unsafe LoreHash Revision { get { VerifyPropertyAccess(); return loreEvent->Revision; } }

    /// <summary>
    /// Uses the Data member of each value because the managed event exposes byte[] rather than the
    /// interop types.
    /// </summary>
    public LoreFileUnstageRevisionEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreFileUnstageRevisionEventData
        {
            Repository = Repository.Data,
            Revision = Revision.Data
        };
    }

    public void Dispose() {
        disposed = true;
    }
}

public sealed class LoreFileUnstageRevisionEventData : LoreEvent {
    /// <summary>
    /// Both arrays start empty, not null, so code that reads Length works even on an event that was
    /// never filled.
    /// </summary>
    public byte[] Repository { get; set; } = [];
    public byte[] Revision { get; set; } = [];

    public LoreFileUnstageRevisionEventData() : base(LoreEventTag.FILE_UNSTAGE_REVISION) {
    }
}
