/*
 * Decodes one entry of a native branch list into a managed LoreBranchListEntryEventData: its
 * location, id, name, category, latest hash, branch-point stack, creator, creation time and two
 * flags. The raw struct mirrors the native layout and converts strings, the stack and the flag
 * bytes as they are read. The FFI wrapper forwards every property through the disposed/null guard.
 * Clone reads each value once and stores the id and hash as their Data byte arrays, so the managed
 * event no longer needs the pointer.
 */
using LoreVcs.Types;
using LoreVcs.Types.Enums;
using System;
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Events;

[StructLayout(LayoutKind.Sequential)]
unsafe struct _LoreBranchListEntryEventData
{
    /// <summary>
    /// The padding noted below is implicit: nothing in the struct declares it, so it comes from the
    /// alignment of the field that follows.
    /// </summary>
    LoreBranchLocation location; // 4 bytes
    // 4 byte pad

    LoreBranchId id; // 16 bytes

    LoreString name; // 16 bytes

    LoreString category; // 16 bytes

    LoreHash latest; // 64 bytes

    LoreBranchPointArray stack; // 32 bytes

    LoreString creator; // 16 bytes

    UInt64 created; // 8 bytes

    /// <summary>
    /// Exposed as a bool through Convert.ToBoolean, so any nonzero byte means true, for both
    /// is_current and archived.
    /// </summary>
    byte is_current; // 1 byte - bool
    public LoreBranchLocation Location => location;

    public LoreBranchId Id => id;

    public string Name => LoreString.ToNative(name);

    public string Category => LoreString.ToNative(category);

    public LoreHash Latest => latest;

    public LoreBranchPoint[] Stack => LoreBranchPointArray.ToNative(stack);

    public string Creator => LoreString.ToNative(creator);

    public UInt64 Created => created;

    public bool IsCurrent => Convert.ToBoolean(is_current);

    /// <summary>
    /// Declared after the properties but still laid out directly after is_current, because
    /// sequential layout follows field declaration order and ignores the properties in between.
    /// </summary>
    byte archived; // 1 byte - bool
    public bool Archived => Convert.ToBoolean(archived);
}

public sealed class LoreBranchListEntryEventDataFFI : IDisposable
{
    /// <summary>LoreEvent Payload</summary>
    unsafe _LoreBranchListEntryEventData* loreEvent;
    bool disposed;
    private unsafe LoreBranchListEntryEventDataFFI(_LoreBranchListEntryEventData* input) { loreEvent = input; }
    internal static unsafe LoreBranchListEntryEventDataFFI From(_LoreBranchListEntryEventData* input) =>
        new LoreBranchListEntryEventDataFFI(input);
    unsafe void VerifyPropertyAccess()
    {
        if (disposed || loreEvent == null) throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
    }
    public unsafe LoreVcs.Types.Enums.LoreBranchLocation Location { get { VerifyPropertyAccess(); return loreEvent->Location; } }
    public unsafe LoreBranchId Id { get { VerifyPropertyAccess(); return loreEvent->Id; } }
    public unsafe string Name { get { VerifyPropertyAccess(); return loreEvent->Name; } }
    public unsafe string Category { get { VerifyPropertyAccess(); return loreEvent->Category; } }
    public unsafe LoreHash Latest { get { VerifyPropertyAccess(); return loreEvent->Latest; } }
    public unsafe LoreBranchPoint[] Stack { get { VerifyPropertyAccess(); return loreEvent->Stack; } }
    public unsafe string Creator { get { VerifyPropertyAccess(); return loreEvent->Creator; } }
    public unsafe ulong Created { get { VerifyPropertyAccess(); return loreEvent->Created; } }
    public unsafe bool IsCurrent { get { VerifyPropertyAccess(); return loreEvent->IsCurrent; } }
    public unsafe bool Archived { get { VerifyPropertyAccess(); return loreEvent->Archived; } }
    /// <summary>Creates a deep copy of this object as <see cref="LoreBranchListEntryEventData"/>.</summary>
    public LoreBranchListEntryEventData Clone()
    {
        VerifyPropertyAccess();
        // Location and the scalar fields are copied directly; Stack is taken from the converted
        // array that its getter returns.
        return new LoreBranchListEntryEventData {
            Location = Location,
            Id = Id.Data,
            Name = Name,
            Category = Category,
            Latest = Latest.Data,
            Stack = Stack,
            Creator = Creator,
            Created = Created,
            IsCurrent = IsCurrent,
            Archived = Archived
        };
    }
    /// <summary>Releases the data pointed to by the current object.</summary>
    public unsafe void Dispose() => disposed = true;
}

public sealed class LoreBranchListEntryEventData : LoreEvent
{
    /// <summary>
    /// Every array and string property starts empty and the booleans start false, so an event built
    /// directly rather than by Clone has no nulls in those fields until they are assigned.
    /// </summary>
    public LoreBranchLocation Location { get; set; }
    public byte[] Id { get; set; } = Array.Empty<byte>();
    public string Name { get; set; } = string.Empty;
    public string Category { get; set; } = string.Empty;
    public byte[] Latest { get; set; } = Array.Empty<byte>();
    public LoreBranchPoint[] Stack { get; set; } = Array.Empty<LoreBranchPoint>();
    public string Creator { get; set; } = string.Empty;
    public ulong Created { get; set; }
    public bool IsCurrent { get; set; }
    public bool Archived { get; set; }

    public LoreBranchListEntryEventData() : base(LoreEventTag.BRANCH_LIST_ENTRY)
    {
    }
}
