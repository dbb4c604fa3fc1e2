/*
 * Decodes a fragment-write event, which pairs a LoreFragment with a one-byte deduplication flag.
 * The FFI wrapper reads both through a checked, borrowed pointer. Clone copies the fragment with
 * LoreFragment.Clone and copies the flag into a LoreFragmentWriteEventData tagged FRAGMENT_WRITE.
 */
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
internal struct _LoreFragmentWriteEventData
{
    private LoreFragment fragment;
    /// <summary>
    /// Kept as one byte so the field's size matches the native record. Convert.ToBoolean returns
    /// true for any nonzero byte: 0 gives false, while 1 and 255 both give true.
    /// </summary>
    private byte deduplicated;

    public LoreFragment Fragment { get => fragment; }
    public bool Deduplicated { get => Convert.ToBoolean(deduplicated); }
}

public sealed class LoreFragmentWriteEventDataFFI : IDisposable
{
    private unsafe _LoreFragmentWriteEventData* loreEvent;
    private bool disposed = false;
    
    unsafe private LoreFragmentWriteEventDataFFI(_LoreFragmentWriteEventData* input) { 
        loreEvent = input; 
    }

    internal static unsafe LoreFragmentWriteEventDataFFI From(_LoreFragmentWriteEventData* input) {
        return new LoreFragmentWriteEventDataFFI(input);
    }

    unsafe private void VerifyPropertyAccess() {
        if (disposed || loreEvent == null) {
            throw new ObjectDisposedException(nameof(LoreEventFFI) + " can be decoded only inside the event callback handler.");
        }
    }

    public unsafe LoreFragment Fragment { get { VerifyPropertyAccess(); return loreEvent->Fragment; } }
    /// <summary>
    /// The expression (*loreEvent).Deduplicated reads the same field as loreEvent-&gt;Deduplicated
    /// would.
    /// </summary>
    public unsafe bool Deduplicated { get { VerifyPropertyAccess(); return (*loreEvent).Deduplicated; } }

    /// <summary>
    /// Unlike the other fields, the fragment goes through its own Clone method rather than being
    /// assigned as read from the pointer.
    /// </summary>
    public LoreFragmentWriteEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreFragmentWriteEventData
        {
            Fragment = Fragment.Clone(),
            Deduplicated = Deduplicated
        };
    }

    public void Dispose() {
        disposed = true;
    }
}

public sealed class LoreFragmentWriteEventData : LoreEvent {
    /// <summary>
    /// Has no initializer, unlike the string and array properties in the other events.
    /// </summary>
    public LoreFragment Fragment { get; set; }
    public bool Deduplicated { get; set; }

    public LoreFragmentWriteEventData() : base(LoreEventTag.FRAGMENT_WRITE) {
    }
}
