/*
 * Exposes a native branch-diff-begin payload, which carries only a field named _unused, and
 * converts it into a managed event. LoreBranchDiffBeginEventDataFFI keeps a raw pointer to the
 * payload and checks before each read that the pointer is non-null and the wrapper is not
 * disposed. Clone copies the field into a LoreBranchDiffBeginEventData tagged BRANCH_DIFF_BEGIN,
 * which holds no pointer and stays usable after Dispose.
 */
using LoreVcs.Types;
using LoreVcs.Types.Enums;
using System;
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Events;

[StructLayout(LayoutKind.Sequential)]
unsafe struct _LoreBranchDiffBeginEventData
{
    uint _unused; // 4 bytes
    public uint Unused => _unused;

}

public sealed class LoreBranchDiffBeginEventDataFFI : IDisposable
{
    /// <summary>LoreEvent Payload</summary>
    unsafe _LoreBranchDiffBeginEventData* loreEvent;
    bool disposed;
    private unsafe LoreBranchDiffBeginEventDataFFI(_LoreBranchDiffBeginEventData* input) { loreEvent = input; }
    internal static unsafe LoreBranchDiffBeginEventDataFFI From(_LoreBranchDiffBeginEventData* input) =>
        new LoreBranchDiffBeginEventDataFFI(input);
    unsafe void VerifyPropertyAccess()
    {
        // Every accessor and Clone go through this check, so a read after Dispose, or on a null
        // pointer passed to From, throws instead of dereferencing.
        if (disposed || loreEvent == null) throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
    }
    public unsafe uint Unused { get { VerifyPropertyAccess(); return loreEvent->Unused; } }
    /// <summary>Creates a deep copy of this object as <see cref="LoreBranchDiffBeginEventData"/>.</summary>
    public LoreBranchDiffBeginEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreBranchDiffBeginEventData {
            Unused = Unused
        };
    }
    /// <summary>Releases the data pointed to by the current object.</summary>
    public unsafe void Dispose() => disposed = true;
}

public sealed class LoreBranchDiffBeginEventData : LoreEvent
{
    public uint Unused { get; set; }

    public LoreBranchDiffBeginEventData() : base(LoreEventTag.BRANCH_DIFF_BEGIN)
    {
    }
}
