/*
 * Carries one conflicting file path from a native merge payload into managed code. The raw struct
 * holds a LoreString that is converted to a .NET string on each read. The FFI wrapper guards that
 * read with the disposed/null check, and Clone stores the converted string in a
 * LoreBranchMergeConflictFileEventData tagged BRANCH_MERGE_CONFLICT_FILE.
 */
using LoreVcs.Types;
using LoreVcs.Types.Enums;
using System;
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Events;

[StructLayout(LayoutKind.Sequential)]
unsafe struct _LoreBranchMergeConflictFileEventData
{
    LoreString path; // 16 bytes
    /// <summary>
    /// Runs LoreString.ToNative on every access, so reading Path on the wrapper repeats the
    /// conversion each time.
    /// </summary>
    public string Path => LoreString.ToNative(path);
}

public sealed class LoreBranchMergeConflictFileEventDataFFI : IDisposable
{
    /// <summary>LoreEvent Payload</summary>
    unsafe _LoreBranchMergeConflictFileEventData* loreEvent;
    bool disposed;
    private unsafe LoreBranchMergeConflictFileEventDataFFI(_LoreBranchMergeConflictFileEventData* input) { loreEvent = input; }
    internal static unsafe LoreBranchMergeConflictFileEventDataFFI From(_LoreBranchMergeConflictFileEventData* input) =>
        new LoreBranchMergeConflictFileEventDataFFI(input);
    unsafe void VerifyPropertyAccess()
    {
        if (disposed || loreEvent == null) throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
    }
    public unsafe string Path { get { VerifyPropertyAccess(); return loreEvent->Path; } }
    /// <summary>Creates a deep copy of this object as <see cref="LoreBranchMergeConflictFileEventData"/>.</summary>
    public LoreBranchMergeConflictFileEventData Clone()
    {
        VerifyPropertyAccess();
        return new LoreBranchMergeConflictFileEventData {
            Path = Path
        };
    }
    /// <summary>Releases the data pointed to by the current object.</summary>
    public unsafe void Dispose() => disposed = true;
}

public sealed class LoreBranchMergeConflictFileEventData : LoreEvent
{
    /// <summary>
    /// Starts empty, so an event built without Clone has a non-null Path.
    /// </summary>
    public string Path { get; set; } = string.Empty;

    public LoreBranchMergeConflictFileEventData() : base(LoreEventTag.BRANCH_MERGE_CONFLICT_FILE)
    {
    }
}
