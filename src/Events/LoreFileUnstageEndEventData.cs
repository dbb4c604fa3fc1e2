/*
 * Exposes an unstaging end event's count record. The wrapper is created by From around a borrowed
 * pointer and reads the record only until Dispose is called. Clone copies the record into a
 * LoreFileUnstageEndEventData tagged FILE_UNSTAGE_END.
 */
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
internal struct _LoreFileUnstageEndEventData
{
    /// <summary>
    /// This count uses LoreFileUnstageCountData, not the staging count type, so the native record's
    /// layout must match this type.
    /// </summary>
    private LoreFileUnstageCountData count;

    public LoreFileUnstageCountData Count { get => count; }
};

public sealed class LoreFileUnstageEndEventDataFFI : IDisposable
{
    private unsafe _LoreFileUnstageEndEventData* loreEvent;
    private bool disposed = false;
    
    unsafe private LoreFileUnstageEndEventDataFFI(_LoreFileUnstageEndEventData* input) { 
        loreEvent = input; 
    }

    internal static unsafe LoreFileUnstageEndEventDataFFI From(_LoreFileUnstageEndEventData* input) {
        return new LoreFileUnstageEndEventDataFFI(input);
    }

    unsafe private void VerifyPropertyAccess() {
        if (disposed || loreEvent == null) {
            throw new ObjectDisposedException(nameof(LoreEventFFI) + " can be decoded only inside the event callback handler.");
        }
    }

    public unsafe LoreFileUnstageCountData Count { get { VerifyPropertyAccess(); return loreEvent->Count; } }

    /// <summary>
    /// Verifies access once up front. The Count getter it then calls verifies again, which keeps
    /// the read guarded on its own.
    /// </summary>
    public LoreFileUnstageEndEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreFileUnstageEndEventData
        {
            Count = Count
        };
    }

    public void Dispose() {
        disposed = true;
    }
}

public sealed class LoreFileUnstageEndEventData : LoreEvent {
    public LoreFileUnstageCountData Count { get; set; }

    public LoreFileUnstageEndEventData() : base(LoreEventTag.FILE_UNSTAGE_END) {
    }
}
