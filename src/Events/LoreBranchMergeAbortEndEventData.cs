/*
 * Wraps a native merge-abort-end payload holding only a field named _unused and maps it to a
 * managed event. The FFI class guards every pointer read with the disposed/null check. Clone
 * copies the value into a LoreBranchMergeAbortEndEventData tagged BRANCH_MERGE_ABORT_END.
 */
using LoreVcs.Types;
using LoreVcs.Types.Enums;
using System;
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Events;

[StructLayout(LayoutKind.Sequential)]
unsafe struct _LoreBranchMergeAbortEndEventData
{
    uint _unused; // 4 bytes
    public uint Unused => _unused;

}

public sealed class LoreBranchMergeAbortEndEventDataFFI : IDisposable
{
    /// <summary>LoreEvent Payload</summary>
    unsafe _LoreBranchMergeAbortEndEventData* loreEvent;
    bool disposed;
    private unsafe LoreBranchMergeAbortEndEventDataFFI(_LoreBranchMergeAbortEndEventData* input) { loreEvent = input; }
    internal static unsafe LoreBranchMergeAbortEndEventDataFFI From(_LoreBranchMergeAbortEndEventData* input) =>
        new LoreBranchMergeAbortEndEventDataFFI(input);
    unsafe void VerifyPropertyAccess()
    {
        // The message is the same for a disposed wrapper and for a null pointer, so the exception
        // alone does not tell the two cases apart.
        if (disposed || loreEvent == null) throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
    }
    public unsafe uint Unused { get { VerifyPropertyAccess(); return loreEvent->Unused; } }
    /// <summary>Creates a deep copy of this object as <see cref="LoreBranchMergeAbortEndEventData"/>.</summary>
    public LoreBranchMergeAbortEndEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreBranchMergeAbortEndEventData {
            Unused = Unused
        };
    }
    /// <summary>Releases the data pointed to by the current object.</summary>
    public unsafe void Dispose() => disposed = true;
}

public sealed class LoreBranchMergeAbortEndEventData : LoreEvent
{
    public uint Unused { get; set; }

    /// <summary>
    /// Only the tag given to the base constructor separates this event from the other events that
    /// carry just _unused.
    /// </summary>
    public LoreBranchMergeAbortEndEventData() : base(LoreEventTag.BRANCH_MERGE_ABORT_END)
    {
    }
}
