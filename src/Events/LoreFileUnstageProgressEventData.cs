/*
 * Carries an unstaging progress event's count record. The FFI wrapper reads it through a borrowed
 * pointer only while the wrapper is undisposed. Clone copies it into a
 * LoreFileUnstageProgressEventData tagged FILE_UNSTAGE_PROGRESS.
 */
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
internal struct _LoreFileUnstageProgressEventData
{
    private LoreFileUnstageCountData count;

    public LoreFileUnstageCountData Count { get => count; }
};

public sealed class LoreFileUnstageProgressEventDataFFI : IDisposable
{
    private unsafe _LoreFileUnstageProgressEventData* loreEvent;
    private bool disposed = false;
    
    unsafe private LoreFileUnstageProgressEventDataFFI(_LoreFileUnstageProgressEventData* input) { 
        loreEvent = input; 
    }

    internal static unsafe LoreFileUnstageProgressEventDataFFI From(_LoreFileUnstageProgressEventData* input) {
        return new LoreFileUnstageProgressEventDataFFI(input);
    }

    /// <summary>
    /// Shared by the getter and Clone. It throws ObjectDisposedException when the flag is set or
    /// when From was given a null pointer.
    /// </summary>
    unsafe private void VerifyPropertyAccess() {
        if (disposed || loreEvent == null) {
            throw new ObjectDisposedException(nameof(LoreEventFFI) + " can be decoded only inside the event callback handler.");
        }
    }

    public unsafe LoreFileUnstageCountData Count { get { VerifyPropertyAccess(); return loreEvent->Count; } }

    /// <summary>
    /// Copies the count into a managed event whose tag comes from its constructor, so callers never
    /// set the tag themselves.
    /// </summary>
    public LoreFileUnstageProgressEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreFileUnstageProgressEventData
        {
            Count = Count
        };
    }

    public void Dispose() {
        disposed = true;
    }
}

public sealed class LoreFileUnstageProgressEventData : LoreEvent {
    public LoreFileUnstageCountData Count { get; set; }

    public LoreFileUnstageProgressEventData() : base(LoreEventTag.FILE_UNSTAGE_PROGRESS) {
    }
}
