/*
 * Carries the two revision hashes of a native merge-abort-begin payload, the staged one and the
 * current one, into managed code. The raw struct lays them out in that order. The FFI wrapper
 * reads each hash through its pointer after the disposed/null guard, and Clone stores their Data
 * arrays in a LoreBranchMergeAbortBeginEventData tagged BRANCH_MERGE_ABORT_BEGIN.
 */
using LoreVcs.Types;
using LoreVcs.Types.Enums;
using System;
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Events;

[StructLayout(LayoutKind.Sequential)]
unsafe struct _LoreBranchMergeAbortBeginEventData
{
    /// <summary>
    /// Order matters here: staged precedes current, so swapping the declarations would silently
    /// exchange the two hashes.
    /// </summary>
    LoreHash state_staged_revision; // 64 bytes
    LoreHash state_current_revision; // 64 bytes
    public LoreHash StateStagedRevision => state_staged_revision;

    public LoreHash StateCurrentRevision => state_current_revision;
}

public sealed class LoreBranchMergeAbortBeginEventDataFFI : IDisposable
{
    /// <summary>LoreEvent Payload</summary>
    unsafe _LoreBranchMergeAbortBeginEventData* loreEvent;
    bool disposed;
    private unsafe LoreBranchMergeAbortBeginEventDataFFI(_LoreBranchMergeAbortBeginEventData* input) { loreEvent = input; }
    internal static unsafe LoreBranchMergeAbortBeginEventDataFFI From(_LoreBranchMergeAbortBeginEventData* input) =>
        new LoreBranchMergeAbortBeginEventDataFFI(input);
    unsafe void VerifyPropertyAccess()
    {
        if (disposed || loreEvent == null) throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
    }
    public unsafe LoreHash StateStagedRevision { get { VerifyPropertyAccess(); return loreEvent->StateStagedRevision; } }
    public unsafe LoreHash StateCurrentRevision { get { VerifyPropertyAccess(); return loreEvent->StateCurrentRevision; } }
    /// <summary>Creates a deep copy of this object as <see cref="LoreBranchMergeAbortBeginEventData"/>.</summary>
    public LoreBranchMergeAbortBeginEventData Clone()
    {
        VerifyPropertyAccess();
        // Both hashes are converted to byte arrays through Data, because that is the only form the
        // managed event can hold.
        return new LoreBranchMergeAbortBeginEventData {
            StateStagedRevision = StateStagedRevision.Data,
            StateCurrentRevision = StateCurrentRevision.Data
        };
    }
    /// <summary>Releases the data pointed to by the current object.</summary>
    public unsafe void Dispose() => disposed = true;
}

public sealed class LoreBranchMergeAbortBeginEventData : LoreEvent
{
    /// <summary>
    /// Default to empty arrays, so an unset hash reads as zero length, not null.
    /// </summary>
    public byte[] StateStagedRevision { get; set; } = Array.Empty<byte>();
    public byte[] StateCurrentRevision { get; set; } = Array.Empty<byte>();

    public LoreBranchMergeAbortBeginEventData() : base(LoreEventTag.BRANCH_MERGE_ABORT_BEGIN)
    {
    }
}
