/*
 * Moves a staging begin event, which carries only a path count, from native memory into managed
 * code. LoreFileStageBeginEventDataFFI borrows a pointer to the native record and checks it before
 * every read. Clone copies the count into a LoreFileStageBeginEventData tagged FILE_STAGE_BEGIN,
 * which no longer depends on the pointer and can be kept after Dispose.
 */
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
internal struct _LoreFileStageBeginEventData
{
    /// <summary>
    /// nuint is pointer-sized: 4 bytes in a 32-bit process and 8 in a 64-bit one. Changing its type
    /// or position would break the sequential layout that must match the native record.
    /// </summary>
    private nuint path_count;

    public nuint PathCount { get => path_count; }
};

public sealed class LoreFileStageBeginEventDataFFI : IDisposable
{
    private unsafe _LoreFileStageBeginEventData* loreEvent;
    private bool disposed = false;
    
    unsafe private LoreFileStageBeginEventDataFFI(_LoreFileStageBeginEventData* input) { 
        loreEvent = input; 
    }

    internal static unsafe LoreFileStageBeginEventDataFFI From(_LoreFileStageBeginEventData* input) {
        return new LoreFileStageBeginEventDataFFI(input);
    }

    unsafe private void VerifyPropertyAccess() {
        if (disposed || loreEvent == null) {
            throw new ObjectDisposedException(nameof(LoreEventFFI) + " can be decoded only inside the event callback handler.");
        }
    }

    public unsafe nuint PathCount { get { VerifyPropertyAccess(); return loreEvent->PathCount; } }

    public LoreFileStageBeginEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreFileStageBeginEventData
        {
            PathCount = PathCount
        };
    }

    /// <summary>
    /// Frees nothing. It only sets the flag, so every later read, Clone included, throws
    /// ObjectDisposedException.
    /// </summary>
    public void Dispose() {
        disposed = true;
    }
}

public sealed class LoreFileStageBeginEventData : LoreEvent {
    public nuint PathCount { get; set; }

    public LoreFileStageBeginEventData() : base(LoreEventTag.FILE_STAGE_BEGIN) {
    }
}
