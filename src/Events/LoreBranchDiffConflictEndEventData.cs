/*
 * Wraps a native branch-diff-conflict-end payload that holds a single field named _unused. Access
 * goes through a pointer-holding FFI class whose reads fail after Dispose or on a null pointer.
 * Clone copies the value into a LoreBranchDiffConflictEndEventData tagged
 * BRANCH_DIFF_CONFLICT_END.
 */
using LoreVcs.Types;
using LoreVcs.Types.Enums;
using System;
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Events;

[StructLayout(LayoutKind.Sequential)]
unsafe struct _LoreBranchDiffConflictEndEventData
{
    uint _unused; // 4 bytes
    public uint Unused => _unused;

}

public sealed class LoreBranchDiffConflictEndEventDataFFI : IDisposable
{
    /// <summary>LoreEvent Payload</summary>
    unsafe _LoreBranchDiffConflictEndEventData* loreEvent;
    /// <summary>
    /// Dispose only flips this flag; it frees nothing and does not null the pointer, so the guard
    /// relies on the flag alone to refuse later reads.
    /// </summary>
    bool disposed;
    private unsafe LoreBranchDiffConflictEndEventDataFFI(_LoreBranchDiffConflictEndEventData* input) { loreEvent = input; }
    internal static unsafe LoreBranchDiffConflictEndEventDataFFI From(_LoreBranchDiffConflictEndEventData* input) =>
        new LoreBranchDiffConflictEndEventDataFFI(input);
    unsafe void VerifyPropertyAccess()
    {
        if (disposed || loreEvent == null) throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
    }
    public unsafe uint Unused { get { VerifyPropertyAccess(); return loreEvent->Unused; } }
    /// <summary>Creates a deep copy of this object as <see cref="LoreBranchDiffConflictEndEventData"/>.</summary>
    public LoreBranchDiffConflictEndEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreBranchDiffConflictEndEventData {
            Unused = Unused
        };
    }
    /// <summary>Releases the data pointed to by the current object.</summary>
    public unsafe void Dispose() => disposed = true;
}

public sealed class LoreBranchDiffConflictEndEventData : LoreEvent
{
    public uint Unused { get; set; }

    /// <summary>
    /// The tag passed to the base constructor is what distinguishes this event from the other
    /// events whose only field is _unused.
    /// </summary>
    public LoreBranchDiffConflictEndEventData() : base(LoreEventTag.BRANCH_DIFF_CONFLICT_END)
    {
    }
}
