/*
 * Carries a conflict count from a native branch-diff-conflict-begin payload into managed code. The
 * FFI class wraps the pointer given to From and guards each read with the disposed/null check.
 * Clone copies ConflictsCount into a LoreBranchDiffConflictBeginEventData tagged
 * BRANCH_DIFF_CONFLICT_BEGIN that no longer depends on the payload.
 */
using LoreVcs.Types;
using LoreVcs.Types.Enums;
using System;
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Events;

[StructLayout(LayoutKind.Sequential)]
unsafe struct _LoreBranchDiffConflictBeginEventData
{
    /// <summary>
    /// Pointer-sized like the changes count in the change-begin payload, so its width tracks the
    /// process bitness; ConflictsCount stays nuint on both classes.
    /// </summary>
    nuint conflicts_count; // 8 bytes
    public nuint ConflictsCount => conflicts_count;
}

public sealed class LoreBranchDiffConflictBeginEventDataFFI : IDisposable
{
    /// <summary>LoreEvent Payload</summary>
    unsafe _LoreBranchDiffConflictBeginEventData* loreEvent;
    bool disposed;
    private unsafe LoreBranchDiffConflictBeginEventDataFFI(_LoreBranchDiffConflictBeginEventData* input) { loreEvent = input; }
    internal static unsafe LoreBranchDiffConflictBeginEventDataFFI From(_LoreBranchDiffConflictBeginEventData* input) =>
        new LoreBranchDiffConflictBeginEventDataFFI(input);
    unsafe void VerifyPropertyAccess()
    {
        // Throws ObjectDisposedException in both cases, so a null pointer passed to From surfaces
        // on the first read, not at construction.
        if (disposed || loreEvent == null) throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
    }
    public unsafe nuint ConflictsCount { get { VerifyPropertyAccess(); return loreEvent->ConflictsCount; } }
    /// <summary>Creates a deep copy of this object as <see cref="LoreBranchDiffConflictBeginEventData"/>.</summary>
    public LoreBranchDiffConflictBeginEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreBranchDiffConflictBeginEventData {
            ConflictsCount = ConflictsCount
        };
    }
    /// <summary>Releases the data pointed to by the current object.</summary>
    public unsafe void Dispose() => disposed = true;
}

public sealed class LoreBranchDiffConflictBeginEventData : LoreEvent
{
    public nuint ConflictsCount { get; set; }

    public LoreBranchDiffConflictBeginEventData() : base(LoreEventTag.BRANCH_DIFF_CONFLICT_BEGIN)
    {
    }
}
