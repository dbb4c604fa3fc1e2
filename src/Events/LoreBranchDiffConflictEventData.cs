/*
 * Exposes a native branch-diff-conflict payload holding two diff nodes, one per side, and converts
 * it into a managed event. The FFI wrapper dereferences its pointer on each read after the
 * disposed/null guard. Clone calls Clone on both nodes and stores the results in a
 * LoreBranchDiffConflictEventData tagged BRANCH_DIFF_CONFLICT. A handler that keeps a conflict
 * after the wrapper is disposed must clone it first, since the wrapper then refuses reads.
 */
using LoreVcs.Types;
using LoreVcs.Types.Enums;
using System;
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Events;

[StructLayout(LayoutKind.Sequential)]
unsafe struct _LoreBranchDiffConflictEventData
{
    /// <summary>
    /// Field order fixes the offsets: source_change comes first and target_change directly after
    /// it, so swapping the two declarations would read each side from the other's bytes.
    /// </summary>
    LoreBranchDiffNodeData source_change; // 744 bytes
    LoreBranchDiffNodeData target_change; // 744 bytes
    public LoreBranchDiffNodeData SourceChange => source_change;

    public LoreBranchDiffNodeData TargetChange => target_change;
}

public sealed class LoreBranchDiffConflictEventDataFFI : IDisposable
{
    /// <summary>LoreEvent Payload</summary>
    unsafe _LoreBranchDiffConflictEventData* loreEvent;
    bool disposed;
    private unsafe LoreBranchDiffConflictEventDataFFI(_LoreBranchDiffConflictEventData* input) { loreEvent = input; }
    internal static unsafe LoreBranchDiffConflictEventDataFFI From(_LoreBranchDiffConflictEventData* input) =>
        new LoreBranchDiffConflictEventDataFFI(input);
    unsafe void VerifyPropertyAccess()
    {
        if (disposed || loreEvent == null) throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
    }
    /// <summary>
    /// Each getter copies the whole node struct out of the payload on every call, so read it once
    /// into a local when several of its fields are needed.
    /// </summary>
    public unsafe LoreBranchDiffNodeData SourceChange { get { VerifyPropertyAccess(); return loreEvent->SourceChange; } }
    public unsafe LoreBranchDiffNodeData TargetChange { get { VerifyPropertyAccess(); return loreEvent->TargetChange; } }
    /// <summary>Creates a deep copy of this object as <see cref="LoreBranchDiffConflictEventData"/>.</summary>
    public LoreBranchDiffConflictEventData Clone()
    {
        VerifyPropertyAccess();
        // Both sides are cloned, so their paths no longer point into engine memory.
        return new LoreBranchDiffConflictEventData {
            SourceChange = SourceChange.Clone(),
            TargetChange = TargetChange.Clone()
        };
    }
    /// <summary>Releases the data pointed to by the current object.</summary>
    public unsafe void Dispose() => disposed = true;
}

public sealed class LoreBranchDiffConflictEventData : LoreEvent
{
    public LoreBranchDiffNodeData SourceChange { get; set; }
    public LoreBranchDiffNodeData TargetChange { get; set; }

    public LoreBranchDiffConflictEventData() : base(LoreEventTag.BRANCH_DIFF_CONFLICT)
    {
    }
}
