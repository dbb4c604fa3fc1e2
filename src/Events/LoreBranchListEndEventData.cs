/*
 * Decodes the native branch-list-end payload, a branch location plus a 64-bit count, into a
 * managed event. The FFI wrapper reads both fields through its pointer after the disposed/null
 * check. Clone copies them into a LoreBranchListEndEventData tagged BRANCH_LIST_END.
 */
using LoreVcs.Types;
using LoreVcs.Types.Enums;
using System;
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Events;

[StructLayout(LayoutKind.Sequential)]
unsafe struct _LoreBranchListEndEventData
{
    /// <summary>
    /// With default packing, sequential layout aligns the following 8-byte count, which produces
    /// the padding. Putting another field between the two would move count away from the offset it
    /// is read from.
    /// </summary>
    LoreBranchLocation location; // 4 bytes
    // 4 byte pad
    UInt64 count; // 8 bytes
    public LoreBranchLocation Location => location;

    public UInt64 Count => count;
}

public sealed class LoreBranchListEndEventDataFFI : IDisposable
{
    /// <summary>LoreEvent Payload</summary>
    unsafe _LoreBranchListEndEventData* loreEvent;
    bool disposed;
    private unsafe LoreBranchListEndEventDataFFI(_LoreBranchListEndEventData* input) { loreEvent = input; }
    internal static unsafe LoreBranchListEndEventDataFFI From(_LoreBranchListEndEventData* input) =>
        new LoreBranchListEndEventDataFFI(input);
    unsafe void VerifyPropertyAccess()
    {
        if (disposed || loreEvent == null) throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
    }
    public unsafe LoreVcs.Types.Enums.LoreBranchLocation Location { get { VerifyPropertyAccess(); return loreEvent->Location; } }
    /// <summary>
    /// The raw field is UInt64 and the property is ulong; these are the same type, so no conversion
    /// happens.
    /// </summary>
    public unsafe ulong Count { get { VerifyPropertyAccess(); return loreEvent->Count; } }
    /// <summary>Creates a deep copy of this object as <see cref="LoreBranchListEndEventData"/>.</summary>
    public LoreBranchListEndEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreBranchListEndEventData {
            Location = Location,
            Count = Count
        };
    }
    /// <summary>Releases the data pointed to by the current object.</summary>
    public unsafe void Dispose() => disposed = true;
}

public sealed class LoreBranchListEndEventData : LoreEvent
{
    public LoreBranchLocation Location { get; set; }
    public ulong Count { get; set; }

    public LoreBranchListEndEventData() : base(LoreEventTag.BRANCH_LIST_END)
    {
    }
}
