/*
 * Wraps a native branch-diff-end payload with one field named _unused and maps it to a managed
 * event. The FFI class guards each pointer read with the disposed/null check. Clone copies the
 * value into a LoreBranchDiffEndEventData tagged BRANCH_DIFF_END that holds no pointer.
 */
using LoreVcs.Types;
using LoreVcs.Types.Enums;
using System;
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Events;

[StructLayout(LayoutKind.Sequential)]
unsafe struct _LoreBranchDiffEndEventData
{
    uint _unused; // 4 bytes
    public uint Unused => _unused;

}

public sealed class LoreBranchDiffEndEventDataFFI : IDisposable
{
    /// <summary>LoreEvent Payload</summary>
    unsafe _LoreBranchDiffEndEventData* loreEvent;
    bool disposed;
    private unsafe LoreBranchDiffEndEventDataFFI(_LoreBranchDiffEndEventData* input) { loreEvent = input; }
    /// <summary>
    /// Internal factory, so code outside the assembly cannot wrap a pointer itself; no null check
    /// happens here, only on the first read.
    /// </summary>
    internal static unsafe LoreBranchDiffEndEventDataFFI From(_LoreBranchDiffEndEventData* input) =>
        new LoreBranchDiffEndEventDataFFI(input);
    unsafe void VerifyPropertyAccess()
    {
        if (disposed || loreEvent == null) throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
    }
    public unsafe uint Unused { get { VerifyPropertyAccess(); return loreEvent->Unused; } }
    /// <summary>Creates a deep copy of this object as <see cref="LoreBranchDiffEndEventData"/>.</summary>
    public LoreBranchDiffEndEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreBranchDiffEndEventData {
            Unused = Unused
        };
    }
    /// <summary>Releases the data pointed to by the current object.</summary>
    public unsafe void Dispose() => disposed = true;
}

public sealed class LoreBranchDiffEndEventData : LoreEvent
{
    public uint Unused { get; set; }

    public LoreBranchDiffEndEventData() : base(LoreEventTag.BRANCH_DIFF_END)
    {
    }
}
