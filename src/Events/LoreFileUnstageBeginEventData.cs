/*
 * Moves an unstaging begin event, holding a single path count, out of native memory. The FFI
 * wrapper checks for disposal or a null pointer before reading. Clone copies the count into a
 * LoreFileUnstageBeginEventData tagged FILE_UNSTAGE_BEGIN, which is independent of the native
 * record.
 */
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
internal struct _LoreFileUnstageBeginEventData
{
    /// <summary>
    /// The width of this field follows the process: 4 bytes on 32-bit and 8 on 64-bit. It must stay
    /// pointer-sized to keep the struct matching the native record.
    /// </summary>
    private nuint path_count;

    public nuint PathCount { get => path_count; }
};

public sealed class LoreFileUnstageBeginEventDataFFI : IDisposable
{
    private unsafe _LoreFileUnstageBeginEventData* loreEvent;
    private bool disposed = false;
    
    unsafe private LoreFileUnstageBeginEventDataFFI(_LoreFileUnstageBeginEventData* input) { 
        loreEvent = input; 
    }

    internal static unsafe LoreFileUnstageBeginEventDataFFI From(_LoreFileUnstageBeginEventData* input) {
        return new LoreFileUnstageBeginEventDataFFI(input);
    }

    unsafe private void VerifyPropertyAccess() {
        if (disposed || loreEvent == null) {
            throw new ObjectDisposedException(nameof(LoreEventFFI) + " can be decoded only inside the event callback handler.");
        }
    }

    public unsafe nuint PathCount { get { VerifyPropertyAccess(); return loreEvent->PathCount; } }

    public LoreFileUnstageBeginEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreFileUnstageBeginEventData
        {
            PathCount = PathCount
        };
    }

    /// <summary>
    /// Only marks the wrapper. The native memory it points to is neither freed nor cleared.
    /// </summary>
    public void Dispose() {
        disposed = true;
    }
}

public sealed class LoreFileUnstageBeginEventData : LoreEvent {
    public nuint PathCount { get; set; }

    public LoreFileUnstageBeginEventData() : base(LoreEventTag.FILE_UNSTAGE_BEGIN) {
    }
}
