/*
 * Exposes a staging progress event's count record. The FFI wrapper reads it from native memory
 * only while it is not disposed and the pointer is not null. Clone copies it into a
 * LoreFileStageProgressEventData tagged FILE_STAGE_PROGRESS that outlives the wrapper.
 */
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
internal struct _LoreFileStageProgressEventData
{
    private LoreFileStageCountData count;

    public LoreFileStageCountData Count { get => count; }
};

public sealed class LoreFileStageProgressEventDataFFI : IDisposable
{
    private unsafe _LoreFileStageProgressEventData* loreEvent;
    private bool disposed = false;
    
    unsafe private LoreFileStageProgressEventDataFFI(_LoreFileStageProgressEventData* input) { 
        loreEvent = input; 
    }

    internal static unsafe LoreFileStageProgressEventDataFFI From(_LoreFileStageProgressEventData* input) {
        return new LoreFileStageProgressEventDataFFI(input);
    }

    /// <summary>
    /// A null pointer and a disposed wrapper are treated the same: both throw
    /// ObjectDisposedException before any memory is touched.
    /// </summary>
    unsafe private void VerifyPropertyAccess() {
        if (disposed || loreEvent == null) {
            throw new ObjectDisposedException(nameof(LoreEventFFI) + " can be decoded only inside the event callback handler.");
        }
    }

    public unsafe LoreFileStageCountData Count { get { VerifyPropertyAccess(); return loreEvent->Count; } }

    /// <summary>
    /// Is the only way to keep the event's data once the wrapper is disposed. The result holds the
    /// count value read at this moment.
    /// </summary>
    public LoreFileStageProgressEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreFileStageProgressEventData
        {
            Count = Count
        };
    }

    public void Dispose() {
        disposed = true;
    }
}

public sealed class LoreFileStageProgressEventData : LoreEvent {
    public LoreFileStageCountData Count { get; set; }

    public LoreFileStageProgressEventData() : base(LoreEventTag.FILE_STAGE_PROGRESS) {
    }
}
