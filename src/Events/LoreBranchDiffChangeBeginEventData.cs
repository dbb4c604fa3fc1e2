/*
 * Reads a changes count from a native branch-diff-change-begin payload and copies it into a
 * managed event. The FFI wrapper stores the pointer handed to From and dereferences it on every
 * property read after the disposed/null check. Clone builds a LoreBranchDiffChangeBeginEventData
 * tagged BRANCH_DIFF_CHANGE_BEGIN holding the same value. Once Dispose sets the flag, only the
 * cloned object remains readable.
 */
using LoreVcs.Types;
using LoreVcs.Types.Enums;
using System;
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Events;

[StructLayout(LayoutKind.Sequential)]
unsafe struct _LoreBranchDiffChangeBeginEventData
{
    /// <summary>
    /// nuint is pointer-sized, so this field's width and offset follow the process bitness.
    /// ChangesCount keeps the same type on both classes, so no narrowing happens when it is copied.
    /// </summary>
    nuint changes_count; // 8 bytes
    public nuint ChangesCount => changes_count;
}

public sealed class LoreBranchDiffChangeBeginEventDataFFI : IDisposable
{
    /// <summary>LoreEvent Payload</summary>
    unsafe _LoreBranchDiffChangeBeginEventData* loreEvent;
    bool disposed;
    private unsafe LoreBranchDiffChangeBeginEventDataFFI(_LoreBranchDiffChangeBeginEventData* input) { loreEvent = input; }
    internal static unsafe LoreBranchDiffChangeBeginEventDataFFI From(_LoreBranchDiffChangeBeginEventData* input) =>
        new LoreBranchDiffChangeBeginEventDataFFI(input);
    unsafe void VerifyPropertyAccess()
    {
        if (disposed || loreEvent == null) throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
    }
    public unsafe nuint ChangesCount { get { VerifyPropertyAccess(); return loreEvent->ChangesCount; } }
    /// <summary>Creates a deep copy of this object as <see cref="LoreBranchDiffChangeBeginEventData"/>.</summary>
    public LoreBranchDiffChangeBeginEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreBranchDiffChangeBeginEventData {
            ChangesCount = ChangesCount
        };
    }
    /// <summary>Releases the data pointed to by the current object.</summary>
    public unsafe void Dispose() => disposed = true;
}

public sealed class LoreBranchDiffChangeBeginEventData : LoreEvent
{
    public nuint ChangesCount { get; set; }

    public LoreBranchDiffChangeBeginEventData() : base(LoreEventTag.BRANCH_DIFF_CHANGE_BEGIN)
    {
    }
}
