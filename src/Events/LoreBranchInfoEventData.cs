/*
 * Decodes a native branch-info payload, holding ids, hashes, strings, a timestamp, a branch-point
 * stack and an archived flag, into a managed LoreBranchInfoEventData. The raw struct mirrors the
 * native field order and converts values as they are read: strings through LoreString.ToNative,
 * the stack through LoreBranchPointArray.ToNative and the archived byte through Convert.ToBoolean.
 * The FFI wrapper forwards each property through the disposed/null guard. Clone pulls every value
 * once, turning ids and hashes into their Data byte arrays.
 */
using LoreVcs.Types;
using LoreVcs.Types.Enums;
using System;
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Events;

/// <summary>
/// Sequential layout must match the native struct exactly; reordering, adding or removing a field
/// shifts every later offset, including archived at the end.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
unsafe struct _LoreBranchInfoEventData
{
    LoreBranchId id; // 16 bytes
    LoreString name; // 16 bytes
    LoreString category; // 16 bytes
    LoreHash latest; // 64 bytes
    LoreHash latest_remote; // 64 bytes
    LoreBranchId parent; // 16 bytes
    LoreHash branch_point; // 64 bytes
    LoreString creator; // 16 bytes
    ulong created; // 8 bytes
    LoreBranchPointArray stack; // 32 bytes

    /// <summary>
    /// Stored as a byte and exposed as a bool through Convert.ToBoolean, which maps any nonzero
    /// value to true.
    /// </summary>
    byte archived; // 1 byte - bool
    public LoreBranchId Id => id;

    /// <summary>
    /// The conversion runs again on every read, so each access to Name, Category or Creator on the
    /// wrapper repeats the LoreString.ToNative call.
    /// </summary>
    public string Name => LoreString.ToNative(name);

    public string Category => LoreString.ToNative(category);

    public LoreHash Latest => latest;

    public LoreHash LatestRemote => latest_remote;

    public LoreBranchId Parent => parent;

    public LoreHash BranchPoint => branch_point;

    public string Creator => LoreString.ToNative(creator);

    public ulong Created => created;

    public LoreBranchPoint[] Stack => LoreBranchPointArray.ToNative(stack);

    public bool Archived => Convert.ToBoolean(archived);
}

public sealed class LoreBranchInfoEventDataFFI : IDisposable
{
    /// <summary>LoreEvent Payload</summary>
    unsafe _LoreBranchInfoEventData* loreEvent;
    bool disposed;
    private unsafe LoreBranchInfoEventDataFFI(_LoreBranchInfoEventData* input) { loreEvent = input; }
    internal static unsafe LoreBranchInfoEventDataFFI From(_LoreBranchInfoEventData* input) =>
        new LoreBranchInfoEventDataFFI(input);
    unsafe void VerifyPropertyAccess()
    {
        if (disposed || loreEvent == null) throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
    }
    public unsafe LoreBranchId Id { get { VerifyPropertyAccess(); return loreEvent->Id; } }
    public unsafe string Name { get { VerifyPropertyAccess(); return loreEvent->Name; } }
    public unsafe string Category { get { VerifyPropertyAccess(); return loreEvent->Category; } }
    public unsafe LoreHash Latest { get { VerifyPropertyAccess(); return loreEvent->Latest; } }
    public unsafe LoreHash LatestRemote { get { VerifyPropertyAccess(); return loreEvent->LatestRemote; } }
    public unsafe LoreBranchId Parent { get { VerifyPropertyAccess(); return loreEvent->Parent; } }
    public unsafe LoreHash BranchPoint { get { VerifyPropertyAccess(); return loreEvent->BranchPoint; } }
    public unsafe string Creator { get { VerifyPropertyAccess(); return loreEvent->Creator; } }
    /// <summary>
    /// Created is passed through as the raw 64-bit value, with no conversion to a date type.
    /// </summary>
    public unsafe ulong Created { get { VerifyPropertyAccess(); return loreEvent->Created; } }
    public unsafe LoreBranchPoint[] Stack { get { VerifyPropertyAccess(); return loreEvent->Stack; } }
    public unsafe bool Archived { get { VerifyPropertyAccess(); return loreEvent->Archived; } }
    /// <summary>Creates a deep copy of this object as <see cref="LoreBranchInfoEventData"/>.</summary>
    public LoreBranchInfoEventData Clone()
    {
        VerifyPropertyAccess();
        // Each getter re-runs its guard and conversion, so Clone performs one guarded read per
        // field. The ids and hashes are stored as their Data arrays because the managed class
        // exposes them as byte arrays.
        return new LoreBranchInfoEventData {
            Id = Id.Data,
            Name = Name,
            Category = Category,
            Latest = Latest.Data,
            LatestRemote = LatestRemote.Data,
            Parent = Parent.Data,
            BranchPoint = BranchPoint.Data,
            Creator = Creator,
            Created = Created,
            Stack = Stack,
            Archived = Archived
        };
    }
    /// <summary>Releases the data pointed to by the current object.</summary>
    public unsafe void Dispose() => disposed = true;
}

public sealed class LoreBranchInfoEventData : LoreEvent
{
    /// <summary>
    /// Every array and string property starts empty, so an event built without Clone starts with
    /// empty values rather than null.
    /// </summary>
    public byte[] Id { get; set; } = Array.Empty<byte>();
    public string Name { get; set; } = string.Empty;
    public string Category { get; set; } = string.Empty;
    public byte[] Latest { get; set; } = Array.Empty<byte>();
    public byte[] LatestRemote { get; set; } = Array.Empty<byte>();
    public byte[] Parent { get; set; } = Array.Empty<byte>();
    public byte[] BranchPoint { get; set; } = Array.Empty<byte>();
    public string Creator { get; set; } = string.Empty;
    public ulong Created { get; set; }
    public LoreBranchPoint[] Stack { get; set; } = Array.Empty<LoreBranchPoint>();
    public bool Archived { get; set; }

    public LoreBranchInfoEventData() : base(LoreEventTag.BRANCH_INFO)
    {
    }
}
