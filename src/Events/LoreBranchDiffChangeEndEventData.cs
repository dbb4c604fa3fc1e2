/*
 * Wraps a native branch-diff-change-end payload, whose only field is named _unused, behind a
 * pointer-holding FFI class and a managed event. Reads go through VerifyPropertyAccess, which
 * throws once Dispose has run or when the pointer is null. Clone copies the field into a
 * LoreBranchDiffChangeEndEventData tagged BRANCH_DIFF_CHANGE_END.
 */
using LoreVcs.Types;
using LoreVcs.Types.Enums;
using System;
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Events;

[StructLayout(LayoutKind.Sequential)]
unsafe struct _LoreBranchDiffChangeEndEventData
{
    uint _unused; // 4 bytes
    public uint Unused => _unused;

}

public sealed class LoreBranchDiffChangeEndEventDataFFI : IDisposable
{
    /// <summary>LoreEvent Payload</summary>
    unsafe _LoreBranchDiffChangeEndEventData* loreEvent;
    /// <summary>
    /// Set only by Dispose and never cleared, so a disposed wrapper cannot be read again; the
    /// pointer field is left as it was.
    /// </summary>
    bool disposed;
    private unsafe LoreBranchDiffChangeEndEventDataFFI(_LoreBranchDiffChangeEndEventData* input) { loreEvent = input; }
    internal static unsafe LoreBranchDiffChangeEndEventDataFFI From(_LoreBranchDiffChangeEndEventData* input) =>
        new LoreBranchDiffChangeEndEventDataFFI(input);
    unsafe void VerifyPropertyAccess()
    {
        if (disposed || loreEvent == null) throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
    }
    public unsafe uint Unused { get { VerifyPropertyAccess(); return loreEvent->Unused; } }
    /// <summary>Creates a deep copy of this object as <see cref="LoreBranchDiffChangeEndEventData"/>.</summary>
    public LoreBranchDiffChangeEndEventData Clone()
    {
        VerifyPropertyAccess();
        // The clone holds the value rather than the pointer, so it can be kept after the wrapper
        // is disposed.
        return new LoreBranchDiffChangeEndEventData {
            Unused = Unused
        };
    }
    /// <summary>Releases the data pointed to by the current object.</summary>
    public unsafe void Dispose() => disposed = true;
}

public sealed class LoreBranchDiffChangeEndEventData : LoreEvent
{
    public uint Unused { get; set; }

    public LoreBranchDiffChangeEndEventData() : base(LoreEventTag.BRANCH_DIFF_CHANGE_END)
    {
    }
}
