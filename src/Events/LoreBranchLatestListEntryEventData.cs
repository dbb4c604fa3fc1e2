/*
 * Carries one branch-and-revision pair from a native latest-list payload into managed code. The
 * raw struct holds a LoreBranchId and a LoreHash, in that order. The FFI wrapper reads them
 * through its pointer after the disposed/null guard, and Clone stores their Data as byte arrays in
 * a LoreBranchLatestListEntryEventData tagged BRANCH_LATEST_LIST_ENTRY.
 */
using LoreVcs.Types;
using LoreVcs.Types.Enums;
using System;
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Events;

[StructLayout(LayoutKind.Sequential)]
unsafe struct _LoreBranchLatestListEntryEventData
{
    LoreBranchId branch; // 16 bytes
    LoreHash revision; // 64 bytes
    public LoreBranchId Branch => branch;

    public LoreHash Revision => revision;
}

public sealed class LoreBranchLatestListEntryEventDataFFI : IDisposable
{
    /// <summary>LoreEvent Payload</summary>
    unsafe _LoreBranchLatestListEntryEventData* loreEvent;
    bool disposed;
    private unsafe LoreBranchLatestListEntryEventDataFFI(_LoreBranchLatestListEntryEventData* input) { loreEvent = input; }
    internal static unsafe LoreBranchLatestListEntryEventDataFFI From(_LoreBranchLatestListEntryEventData* input) =>
        new LoreBranchLatestListEntryEventDataFFI(input);
    unsafe void VerifyPropertyAccess()
    {
        if (disposed || loreEvent == null) throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
    }
    /// <summary>
    /// Returns the id and hash structs themselves; only Clone converts them to byte arrays through
    /// Data.
    /// </summary>
    public unsafe LoreBranchId Branch { get { VerifyPropertyAccess(); return loreEvent->Branch; } }
    public unsafe LoreHash Revision { get { VerifyPropertyAccess(); return loreEvent->Revision; } }
    /// <summary>Creates a deep copy of this object as <see cref="LoreBranchLatestListEntryEventData"/>.</summary>
    public LoreBranchLatestListEntryEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreBranchLatestListEntryEventData {
            Branch = Branch.Data,
            Revision = Revision.Data
        };
    }
    /// <summary>Releases the data pointed to by the current object.</summary>
    public unsafe void Dispose() => disposed = true;
}

public sealed class LoreBranchLatestListEntryEventData : LoreEvent
{
    /// <summary>
    /// Both default to empty arrays, so a freshly constructed event reports zero-length values
    /// rather than null.
    /// </summary>
    public byte[] Branch { get; set; } = Array.Empty<byte>();
    public byte[] Revision { get; set; } = Array.Empty<byte>();

    public LoreBranchLatestListEntryEventData() : base(LoreEventTag.BRANCH_LATEST_LIST_ENTRY)
    {
    }
}
