using LoreVcs.Types;
using LoreVcs.Types.Enums;
using System;
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Events;

/// <summary>
/// One embedded 744-byte node; its native layout must stay in step with LoreBranchDiffNodeData.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
unsafe struct _LoreBranchDiffChangeEventData
{
    LoreBranchDiffNodeData change; // 744 bytes
    public LoreBranchDiffNodeData Change => change;
}

/// <summary>
/// The Change getter copies the whole struct by value each time it is called.
/// </summary>
public sealed class LoreBranchDiffChangeEventDataFFI : IDisposable
{
    /// <summary>LoreEvent Payload</summary>
    unsafe _LoreBranchDiffChangeEventData* loreEvent;
    bool disposed;
    private unsafe LoreBranchDiffChangeEventDataFFI(_LoreBranchDiffChangeEventData* input) { loreEvent = input; }
    internal static unsafe LoreBranchDiffChangeEventDataFFI From(_LoreBranchDiffChangeEventData* input) =>
        new LoreBranchDiffChangeEventDataFFI(input);
    unsafe void VerifyPropertyAccess()
    {
        if (disposed || loreEvent == null) throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
    }
    public unsafe LoreBranchDiffNodeData Change { get { VerifyPropertyAccess(); return loreEvent->Change; } }
    /// <summary>Creates a deep copy of this object as <see cref="LoreBranchDiffChangeEventData"/>.</summary>
    public LoreBranchDiffChangeEventData Clone()
    {
        VerifyPropertyAccess();
        // The node is cloned, so its path no longer points into engine memory after the callback.
        return new LoreBranchDiffChangeEventData {
            Change = Change.Clone()
        };
    }
    /// <summary>Releases the data pointed to by the current object.</summary>
    public unsafe void Dispose() => disposed = true;
}

/// <summary>
/// Lasting copy of a single diff change.
/// </summary>
public sealed class LoreBranchDiffChangeEventData : LoreEvent
{
    public LoreBranchDiffNodeData Change { get; set; }

    public LoreBranchDiffChangeEventData() : base(LoreEventTag.BRANCH_DIFF_CHANGE)
    {
    }
}
