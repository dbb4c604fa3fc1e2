/*
 * Carries a staging end event's count record from native memory to managed code. The FFI wrapper
 * reads the record through a borrowed pointer, and every read is guarded by VerifyPropertyAccess.
 * Clone copies the count into a LoreFileStageEndEventData tagged FILE_STAGE_END for use after the
 * wrapper is disposed.
 */
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
internal struct _LoreFileStageEndEventData
{
    /// <summary>
    /// This is the struct's only field, so the native record must begin with a
    /// LoreFileStageCountData laid out the same way.
    /// </summary>
    private LoreFileStageCountData count;

    public LoreFileStageCountData Count { get => count; }
};

public sealed class LoreFileStageEndEventDataFFI : IDisposable
{
    private unsafe _LoreFileStageEndEventData* loreEvent;
    private bool disposed = false;
    
    unsafe private LoreFileStageEndEventDataFFI(_LoreFileStageEndEventData* input) { 
        loreEvent = input; 
    }

    /// <summary>
    /// The wrapper only borrows the pointer given here and never releases it. Whoever created the
    /// native record stays responsible for its memory.
    /// </summary>
    internal static unsafe LoreFileStageEndEventDataFFI From(_LoreFileStageEndEventData* input) {
        return new LoreFileStageEndEventDataFFI(input);
    }

    unsafe private void VerifyPropertyAccess() {
        if (disposed || loreEvent == null) {
            throw new ObjectDisposedException(nameof(LoreEventFFI) + " can be decoded only inside the event callback handler.");
        }
    }

    public unsafe LoreFileStageCountData Count { get { VerifyPropertyAccess(); return loreEvent->Count; } }

    /// <summary>
    /// Reads Count through its checked getter, so a disposed wrapper throws rather than returning
    /// stale data.
    /// </summary>
    public LoreFileStageEndEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreFileStageEndEventData
        {
            Count = Count
        };
    }

    public void Dispose() {
        disposed = true;
    }
}

public sealed class LoreFileStageEndEventData : LoreEvent {
    public LoreFileStageCountData Count { get; set; }

    public LoreFileStageEndEventData() : base(LoreEventTag.FILE_STAGE_END) {
    }
}
