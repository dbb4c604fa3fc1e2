/*
 * Carries branch-merge progress and resolution events from native memory into .NET objects. Each
 * event kind has three parts: an internal struct laid out to mirror the native record, a public
 * FFI wrapper that reads that record through a raw pointer given to From, and a LoreEvent subclass
 * tagged with its LoreEventTag that holds a managed copy made by Clone. Every wrapper getter and
 * Clone first calls VerifyPropertyAccess. That check throws after Dispose has set the flag, or
 * when the pointer is null, so values must be read or cloned while the native record is still
 * valid. The last struct mirrors a revision sync progress record and has no wrapper here.
 */
using System;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

/// <summary>
/// Sequential layout keeps the fields in declared order, so reading through a pointer to native
/// memory finds each field at its native offset. Reordering a field, inserting one or changing a
/// field's width shifts every field after it and makes the reads return garbage.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
internal struct _LoreBranchMergeLinkSkippedEventData
{
    /// <summary>
    /// Kept in its native string form. The LinkPath accessor converts it through
    /// LoreString.ToNative on every read and does not cache a managed string.
    /// </summary>
    LoreString link_path;
    LoreRepositoryId repository;
    /// <summary>
    /// A single byte instead of a bool. The Reason accessor uses Convert.ToBoolean, so 0 reads as
    /// false and any nonzero byte, such as 1 or 255, reads as true.
    /// </summary>
    byte reason;

    public readonly string LinkPath => LoreString.ToNative(this.link_path);
    public readonly LoreRepositoryId Repository => this.repository;
    public readonly bool Reason => Convert.ToBoolean(this.reason);
}
/// <summary>
/// A view over one native link-skipped record that holds only a pointer and a disposed flag.
/// Nothing is copied until Clone runs, and the wrapper neither allocates nor frees native memory.
/// </summary>
public sealed class LoreBranchMergeLinkSkippedEventDataFFI : IDisposable
{
    /// <summary>
    /// A borrowed pointer that is dereferenced on each property read. The record it points to must
    /// stay valid for as long as the wrapper is not disposed, because nothing here owns or frees
    /// it.
    /// </summary>
    unsafe _LoreBranchMergeLinkSkippedEventData* loreEvent;
    bool disposed;

    /// <summary>
    /// Private so that instances come only through From.
    /// </summary>
    unsafe private LoreBranchMergeLinkSkippedEventDataFFI(_LoreBranchMergeLinkSkippedEventData* input)
    {
        this.loreEvent = input;
    }

    /// <summary>
    /// Internal factory, so only this assembly can wrap a pointer. A null pointer is accepted here
    /// and is rejected only later, at the first property read or Clone.
    /// </summary>
    internal unsafe static LoreBranchMergeLinkSkippedEventDataFFI From(_LoreBranchMergeLinkSkippedEventData* input)
    {
        return new LoreBranchMergeLinkSkippedEventDataFFI(input);
    }

    /// <summary>
    /// Guard at the top of every getter and of Clone. A disposed wrapper and a null pointer both
    /// raise the same ObjectDisposedException, so the exception alone does not tell which case
    /// occurred.
    /// </summary>
    unsafe void VerifyPropertyAccess()
    {
        if (disposed || this.loreEvent == null)
        {
            throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }

    public unsafe string LinkPath
    {
        get
        {
            this.VerifyPropertyAccess();
            // Decodes the native string again on each call, so a caller that needs the path
            // several times should read it once or work from a Clone.
            return this.loreEvent->LinkPath;
        }
    }

    public unsafe LoreRepositoryId Repository
    {
        get
        {
            this.VerifyPropertyAccess();
            return this.loreEvent->Repository;
        }
    }

    public unsafe bool Reason
    {
        get
        {
            this.VerifyPropertyAccess();
            return this.loreEvent->Reason;
        }
    }

    /// <summary>
    /// Builds a managed event that stays usable after the wrapper is disposed. The guard runs here
    /// and again inside each property read. The repository identifier is stored through its Data
    /// member, the byte-array form the managed event uses.
    /// </summary>
    public LoreBranchMergeLinkSkippedEventData Clone()
    {
        this.VerifyPropertyAccess();
        return new LoreBranchMergeLinkSkippedEventData
        {
            LinkPath = this.LinkPath,
            Repository = this.Repository.Data,
            Reason = this.Reason,
        };
    }

    /// <summary>
    /// Only sets the flag. It leaves the native record untouched and can be called any number of
    /// times. Afterwards every getter and Clone throw.
    /// </summary>
    public void Dispose()
    {
        this.disposed = true;
    }
}
/// <summary>
/// Managed copy tagged BRANCH_MERGE_LINK_SKIPPED. Its settable properties default to an empty
/// string and an empty array, so an instance built directly rather than through Clone never holds
/// null there.
/// </summary>
public sealed class LoreBranchMergeLinkSkippedEventData : LoreEvent
{
    public bool Reason { get; set; }
    public string LinkPath { get; set; } = String.Empty;
    public byte[] Repository { get; set; } = [];

    public LoreBranchMergeLinkSkippedEventData() : base(LoreEventTag.BRANCH_MERGE_LINK_SKIPPED) { }
}

/// <summary>
/// Native unresolve-file record with one string field. Its layout must match that record exactly
/// for the pointer reads to be correct.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
internal struct _LoreBranchMergeUnresolveFileEventData
{
    LoreString path;

    public readonly string Path => LoreString.ToNative(this.path);
}
/// <summary>
/// Guarded pointer view with the same lifecycle as the other wrappers, exposing only Path.
/// </summary>
public sealed class LoreBranchMergeUnresolveFileEventDataFFI : IDisposable
{
    unsafe _LoreBranchMergeUnresolveFileEventData* loreEvent;
    bool disposed;

    unsafe private LoreBranchMergeUnresolveFileEventDataFFI(_LoreBranchMergeUnresolveFileEventData* input)
    {
        this.loreEvent = input;
    }

    internal unsafe static LoreBranchMergeUnresolveFileEventDataFFI From(_LoreBranchMergeUnresolveFileEventData* input)
    {
        return new LoreBranchMergeUnresolveFileEventDataFFI(input);
    }

    unsafe void VerifyPropertyAccess()
    {
        if (disposed || this.loreEvent == null)
        {
            throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }

    public unsafe string Path
    {
        get
        {
            this.VerifyPropertyAccess();
            // Each read produces a fresh managed string from the native one.
            return this.loreEvent->Path;
        }
    }

    /// <summary>
    /// The string taken from Path is already a managed string, so the clone keeps no link to the
    /// native record.
    /// </summary>
    public LoreBranchMergeUnresolveFileEventData Clone()
    {
        this.VerifyPropertyAccess();
        return new LoreBranchMergeUnresolveFileEventData
        {
            Path = this.Path,
        };
    }

    public void Dispose()
    {
        this.disposed = true;
    }
}
/// <summary>
/// Tagged BRANCH_MERGE_UNRESOLVE_FILE; Path defaults to empty rather than null.
/// </summary>
public sealed class LoreBranchMergeUnresolveFileEventData : LoreEvent
{
    public string Path { get; set; } = String.Empty;

    public LoreBranchMergeUnresolveFileEventData() : base(LoreEventTag.BRANCH_MERGE_UNRESOLVE_FILE) { }
}

/// <summary>
/// Repository identifier first, then revision hash, both stored inline. Because structs can be
/// reached through pointers only if they are unmanaged, both field types are unmanaged value types,
/// and the accessors return copies of them.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
internal struct _LoreBranchMergeUnresolveRevisionEventData
{
    LoreRepositoryId repository;
    LoreHash revision;

    public readonly LoreRepositoryId Repository => this.repository;
    public readonly LoreHash Revision => this.revision;
}
/// <summary>
/// Pointer view over an unresolve-revision record; reads go straight to native memory until
/// Dispose.
/// </summary>
public sealed class LoreBranchMergeUnresolveRevisionEventDataFFI : IDisposable
{
    unsafe _LoreBranchMergeUnresolveRevisionEventData* loreEvent;
    bool disposed;

    unsafe private LoreBranchMergeUnresolveRevisionEventDataFFI(_LoreBranchMergeUnresolveRevisionEventData* input)
    {
        this.loreEvent = input;
    }

    internal unsafe static LoreBranchMergeUnresolveRevisionEventDataFFI From(_LoreBranchMergeUnresolveRevisionEventData* input)
    {
        return new LoreBranchMergeUnresolveRevisionEventDataFFI(input);
    }

    unsafe void VerifyPropertyAccess()
    {
        if (disposed || this.loreEvent == null)
        {
            throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }

    public unsafe LoreRepositoryId Repository
    {
        get
        {
            this.VerifyPropertyAccess();
            return this.loreEvent->Repository;
        }
    }

    public unsafe LoreHash Revision
    {
        get
        {
            this.VerifyPropertyAccess();
            return this.loreEvent->Revision;
        }
    }

    /// <summary>
    /// Turns both identifiers into byte arrays through their Data members, the only form the
    /// managed event stores.
    /// </summary>
    public LoreBranchMergeUnresolveRevisionEventData Clone()
    {
        this.VerifyPropertyAccess();
        return new LoreBranchMergeUnresolveRevisionEventData
        {
            Repository = this.Repository.Data,
            Revision = this.Revision.Data,
        };
    }

    public void Dispose()
    {
        this.disposed = true;
    }
}
/// <summary>
/// Unlike the wrapper, this copy exposes identifiers as plain byte arrays that default to empty,
/// tagged BRANCH_MERGE_UNRESOLVE_REVISION.
/// </summary>
public sealed class LoreBranchMergeUnresolveRevisionEventData : LoreEvent
{
    public byte[] Repository { get; set; } = [];
    public byte[] Revision { get; set; } = [];

    public LoreBranchMergeUnresolveRevisionEventData() : base(LoreEventTag.BRANCH_MERGE_UNRESOLVE_REVISION) { }
}

/// <summary>
/// nuint is pointer-sized: 4 bytes in a 32-bit process and 8 in a 64-bit one. The native field it
/// mirrors must be pointer-sized too.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
internal struct _LoreBranchMergeIntoFileBeginEventData
{
    nuint count;

    public readonly nuint Count => this.count;
}
/// <summary>
/// Wrapper for the record that carries only a count at the start of a merge-into file pass.
/// </summary>
public sealed class LoreBranchMergeIntoFileBeginEventDataFFI : IDisposable
{
    unsafe _LoreBranchMergeIntoFileBeginEventData* loreEvent;
    bool disposed;

    unsafe private LoreBranchMergeIntoFileBeginEventDataFFI(_LoreBranchMergeIntoFileBeginEventData* input)
    {
        this.loreEvent = input;
    }

    internal unsafe static LoreBranchMergeIntoFileBeginEventDataFFI From(_LoreBranchMergeIntoFileBeginEventData* input)
    {
        return new LoreBranchMergeIntoFileBeginEventDataFFI(input);
    }

    unsafe void VerifyPropertyAccess()
    {
        if (disposed || this.loreEvent == null)
        {
            throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }

    public unsafe nuint Count
    {
        get
        {
            this.VerifyPropertyAccess();
            return this.loreEvent->Count;
        }
    }

    /// <summary>
    /// Copies the count by value; no further native access happens after this.
    /// </summary>
    public LoreBranchMergeIntoFileBeginEventData Clone()
    {
        this.VerifyPropertyAccess();
        return new LoreBranchMergeIntoFileBeginEventData
        {
            Count = this.Count,
        };
    }

    public void Dispose()
    {
        this.disposed = true;
    }
}
/// <summary>
/// Keeps the pointer-sized type in managed form as well, so the largest count it can hold depends
/// on process bitness.
/// </summary>
public sealed class LoreBranchMergeIntoFileBeginEventData : LoreEvent
{
    public nuint Count { get; set; }

    public LoreBranchMergeIntoFileBeginEventData() : base(LoreEventTag.BRANCH_MERGE_INTO_FILE_BEGIN) { }
}

/// <summary>
/// Field order is path, action, size, then three flag bytes, and the native record must use the
/// same order. Any trailing padding after the flags comes from the sequential layout rules, not
/// from declared fields.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
internal struct _LoreBranchMergeIntoFileEventData
{
    LoreString path;
    LoreFileAction action;
    ulong size;
    /// <summary>
    /// Three independent flag bytes. Nothing here requires that exactly one is set, so a record may
    /// report several of them true or none.
    /// </summary>
    byte is_file;
    byte is_directory;
    byte is_link;

    public readonly string Path => LoreString.ToNative(this.path);
    public readonly LoreFileAction Action => this.action;
    public readonly ulong Size => this.size;
    public readonly bool IsFile => Convert.ToBoolean(this.is_file);
    public readonly bool IsDirectory => Convert.ToBoolean(this.is_directory);
    public readonly bool IsLink => Convert.ToBoolean(this.is_link);
}
/// <summary>
/// Pointer view over one per-file merge record, guarded like the others.
/// </summary>
public sealed class LoreBranchMergeIntoFileEventDataFFI : IDisposable
{
    unsafe _LoreBranchMergeIntoFileEventData* loreEvent;
    bool disposed;

    unsafe private LoreBranchMergeIntoFileEventDataFFI(_LoreBranchMergeIntoFileEventData* input)
    {
        this.loreEvent = input;
    }

    internal unsafe static LoreBranchMergeIntoFileEventDataFFI From(_LoreBranchMergeIntoFileEventData* input)
    {
        return new LoreBranchMergeIntoFileEventDataFFI(input);
    }

    unsafe void VerifyPropertyAccess()
    {
        if (disposed || this.loreEvent == null)
        {
            throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }

    public unsafe string Path
    {
        get
        {
            this.VerifyPropertyAccess();
            // Decoded anew on every read, as with the other string fields.
            return this.loreEvent->Path;
        }
    }

    public unsafe LoreFileAction Action
    {
        get
        {
            this.VerifyPropertyAccess();
            return this.loreEvent->Action;
        }
    }

    public unsafe ulong Size
    {
        get
        {
            this.VerifyPropertyAccess();
            return this.loreEvent->Size;
        }
    }

    public unsafe bool IsFile
    {
        get
        {
            this.VerifyPropertyAccess();
            return this.loreEvent->IsFile;
        }
    }

    public unsafe bool IsDirectory
    {
        get
        {
            this.VerifyPropertyAccess();
            return this.loreEvent->IsDirectory;
        }
    }

    public unsafe bool IsLink
    {
        get
        {
            this.VerifyPropertyAccess();
            return this.loreEvent->IsLink;
        }
    }

    /// <summary>
    /// Reads the six properties one after another, so the access check runs seven times in total
    /// and the path is decoded once into a managed string.
    /// </summary>
    public LoreBranchMergeIntoFileEventData Clone()
    {
        this.VerifyPropertyAccess();
        return new LoreBranchMergeIntoFileEventData
        {
            Path = this.Path,
            Action = this.Action,
            Size = this.Size,
            IsFile = this.IsFile,
            IsDirectory = this.IsDirectory,
            IsLink = this.IsLink,
        };
    }

    public void Dispose()
    {
        this.disposed = true;
    }
}
/// <summary>
/// Tagged BRANCH_MERGE_INTO_FILE. Its property order differs from the native struct, which is
/// harmless because this class is never read through a pointer.
/// </summary>
public sealed class LoreBranchMergeIntoFileEventData : LoreEvent
{
    public LoreFileAction Action { get; set; }
    /// <summary>
    /// UInt64 is the same type as the ulong in the native struct, so Size copies across without
    /// conversion.
    /// </summary>
    public UInt64 Size { get; set; }
    public bool IsFile { get; set; }
    public bool IsDirectory { get; set; }
    public bool IsLink { get; set; }
    public string Path { get; set; } = String.Empty;

    public LoreBranchMergeIntoFileEventData() : base(LoreEventTag.BRANCH_MERGE_INTO_FILE) { }
}

/// <summary>
/// Closing counterpart of the file-begin record, with the same pointer-sized count and the same
/// width rules.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
internal struct _LoreBranchMergeIntoFileEndEventData
{
    nuint count;

    public readonly nuint Count => this.count;
}
/// <summary>
/// Same guarded view as the begin wrapper, for the end-of-pass count.
/// </summary>
public sealed class LoreBranchMergeIntoFileEndEventDataFFI : IDisposable
{
    unsafe _LoreBranchMergeIntoFileEndEventData* loreEvent;
    bool disposed;

    unsafe private LoreBranchMergeIntoFileEndEventDataFFI(_LoreBranchMergeIntoFileEndEventData* input)
    {
        this.loreEvent = input;
    }

    internal unsafe static LoreBranchMergeIntoFileEndEventDataFFI From(_LoreBranchMergeIntoFileEndEventData* input)
    {
        return new LoreBranchMergeIntoFileEndEventDataFFI(input);
    }

    unsafe void VerifyPropertyAccess()
    {
        if (disposed || this.loreEvent == null)
        {
            throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }

    public unsafe nuint Count
    {
        get
        {
            this.VerifyPropertyAccess();
            return this.loreEvent->Count;
        }
    }

    /// <summary>
    /// Produces a managed end event whose count no longer depends on the native record.
    /// </summary>
    public LoreBranchMergeIntoFileEndEventData Clone()
    {
        this.VerifyPropertyAccess();
        return new LoreBranchMergeIntoFileEndEventData
        {
            Count = this.Count,
        };
    }

    public void Dispose()
    {
        this.disposed = true;
    }
}
public sealed class LoreBranchMergeIntoFileEndEventData : LoreEvent
{
    public nuint Count { get; set; }

    public LoreBranchMergeIntoFileEndEventData() : base(LoreEventTag.BRANCH_MERGE_INTO_FILE_END) { }
}

/// <summary>
/// Unlike the file begin and end records, the fragment total is a fixed 64-bit value and keeps the
/// same width in 32-bit and 64-bit processes.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
internal struct _LoreBranchMergeIntoFragmentBeginEventData
{
    UInt64 fragments;

    public readonly UInt64 Fragments => this.fragments;
}
/// <summary>
/// Pointer view over the fragment-begin record.
/// </summary>
public sealed class LoreBranchMergeIntoFragmentBeginEventDataFFI : IDisposable
{
    unsafe _LoreBranchMergeIntoFragmentBeginEventData* loreEvent;
    bool disposed;

    unsafe private LoreBranchMergeIntoFragmentBeginEventDataFFI(_LoreBranchMergeIntoFragmentBeginEventData* input)
    {
        this.loreEvent = input;
    }

    internal unsafe static LoreBranchMergeIntoFragmentBeginEventDataFFI From(_LoreBranchMergeIntoFragmentBeginEventData* input)
    {
        return new LoreBranchMergeIntoFragmentBeginEventDataFFI(input);
    }

    unsafe void VerifyPropertyAccess()
    {
        if (disposed || this.loreEvent == null)
        {
            throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }

    public unsafe UInt64 Fragments
    {
        get
        {
            this.VerifyPropertyAccess();
            return this.loreEvent->Fragments;
        }
    }

    /// <summary>
    /// Copies the 64-bit fragment count into a managed event tagged
    /// BRANCH_MERGE_INTO_FRAGMENT_BEGIN.
    /// </summary>
    public LoreBranchMergeIntoFragmentBeginEventData Clone()
    {
        this.VerifyPropertyAccess();
        return new LoreBranchMergeIntoFragmentBeginEventData
        {
            Fragments = this.Fragments,
        };
    }

    public void Dispose()
    {
        this.disposed = true;
    }
}
public sealed class LoreBranchMergeIntoFragmentBeginEventData : LoreEvent
{
    public UInt64 Fragments { get; set; }

    public LoreBranchMergeIntoFragmentBeginEventData() : base(LoreEventTag.BRANCH_MERGE_INTO_FRAGMENT_BEGIN) { }
}

/// <summary>
/// Two 64-bit counters, complete first and count second, making a 16-byte record with no padding.
/// This code neither relates them nor divides one by the other, so a consumer that builds a ratio
/// must handle a zero count itself.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
internal struct _LoreBranchMergeIntoFragmentProgressEventData
{
    UInt64 complete;
    UInt64 count;

    public readonly UInt64 Complete => this.complete;
    public readonly UInt64 Count => this.count;
}
/// <summary>
/// Pointer view over a fragment progress record. A fresh wrapper is needed for each record pointer,
/// because none is ever re-pointed.
/// </summary>
public sealed class LoreBranchMergeIntoFragmentProgressEventDataFFI : IDisposable
{
    unsafe _LoreBranchMergeIntoFragmentProgressEventData* loreEvent;
    bool disposed;

    unsafe private LoreBranchMergeIntoFragmentProgressEventDataFFI(_LoreBranchMergeIntoFragmentProgressEventData* input)
    {
        this.loreEvent = input;
    }

    internal unsafe static LoreBranchMergeIntoFragmentProgressEventDataFFI From(_LoreBranchMergeIntoFragmentProgressEventData* input)
    {
        return new LoreBranchMergeIntoFragmentProgressEventDataFFI(input);
    }

    unsafe void VerifyPropertyAccess()
    {
        if (disposed || this.loreEvent == null)
        {
            throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }

    public unsafe UInt64 Complete
    {
        get
        {
            this.VerifyPropertyAccess();
            return this.loreEvent->Complete;
        }
    }

    public unsafe UInt64 Count
    {
        get
        {
            this.VerifyPropertyAccess();
            return this.loreEvent->Count;
        }
    }

    /// <summary>
    /// Takes both counters in one call, so the managed event holds a consistent pair. Reading
    /// Complete and Count separately means two guarded reads.
    /// </summary>
    public LoreBranchMergeIntoFragmentProgressEventData Clone()
    {
        this.VerifyPropertyAccess();
        return new LoreBranchMergeIntoFragmentProgressEventData
        {
            Complete = this.Complete,
            Count = this.Count,
        };
    }

    public void Dispose()
    {
        this.disposed = true;
    }
}
public sealed class LoreBranchMergeIntoFragmentProgressEventData : LoreEvent
{
    public UInt64 Complete { get; set; }
    public UInt64 Count { get; set; }

    public LoreBranchMergeIntoFragmentProgressEventData() : base(LoreEventTag.BRANCH_MERGE_INTO_FRAGMENT_PROGRESS) { }
}

/// <summary>
/// Closing fragment record. Its single 64-bit field has the same layout as the begin record.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
internal struct _LoreBranchMergeIntoFragmentEndEventData
{
    UInt64 fragments;

    public readonly UInt64 Fragments => this.fragments;
}
/// <summary>
/// Guarded view over the fragment-end record.
/// </summary>
public sealed class LoreBranchMergeIntoFragmentEndEventDataFFI : IDisposable
{
    unsafe _LoreBranchMergeIntoFragmentEndEventData* loreEvent;
    bool disposed;

    unsafe private LoreBranchMergeIntoFragmentEndEventDataFFI(_LoreBranchMergeIntoFragmentEndEventData* input)
    {
        this.loreEvent = input;
    }

    internal unsafe static LoreBranchMergeIntoFragmentEndEventDataFFI From(_LoreBranchMergeIntoFragmentEndEventData* input)
    {
        return new LoreBranchMergeIntoFragmentEndEventDataFFI(input);
    }

    unsafe void VerifyPropertyAccess()
    {
        if (disposed || this.loreEvent == null)
        {
            throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }

    public unsafe UInt64 Fragments
    {
        get
        {
            this.VerifyPropertyAccess();
            return this.loreEvent->Fragments;
        }
    }

    /// <summary>
    /// The managed result is tagged BRANCH_MERGE_INTO_FRAGMENT_END and carries only the fragment
    /// count.
    /// </summary>
    public LoreBranchMergeIntoFragmentEndEventData Clone()
    {
        this.VerifyPropertyAccess();
        return new LoreBranchMergeIntoFragmentEndEventData
        {
            Fragments = this.Fragments,
        };
    }

    public void Dispose()
    {
        this.disposed = true;
    }
}
public sealed class LoreBranchMergeIntoFragmentEndEventData : LoreEvent
{
    public UInt64 Fragments { get; set; }

    public LoreBranchMergeIntoFragmentEndEventData() : base(LoreEventTag.BRANCH_MERGE_INTO_FRAGMENT_END) { }
}

/// <summary>
/// Revision hash followed by a 64-bit revision number. Sequential layout may pad before
/// revision_number if the hash size is not a multiple of the ulong alignment.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
internal struct _LoreBranchMergeIntoRevisionEventData
{
    LoreHash revision;
    UInt64 revision_number;

    public readonly LoreHash Revision => this.revision;
    public readonly UInt64 RevisionNumber => this.revision_number;
}
/// <summary>
/// Pointer view over the merge-into-revision record.
/// </summary>
public sealed class LoreBranchMergeIntoRevisionEventDataFFI : IDisposable
{
    unsafe _LoreBranchMergeIntoRevisionEventData* loreEvent;
    bool disposed;

    unsafe private LoreBranchMergeIntoRevisionEventDataFFI(_LoreBranchMergeIntoRevisionEventData* input)
    {
        this.loreEvent = input;
    }

    internal unsafe static LoreBranchMergeIntoRevisionEventDataFFI From(_LoreBranchMergeIntoRevisionEventData* input)
    {
        return new LoreBranchMergeIntoRevisionEventDataFFI(input);
    }

    unsafe void VerifyPropertyAccess()
    {
        if (disposed || this.loreEvent == null)
        {
            throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }

    public unsafe LoreHash Revision
    {
        get
        {
            this.VerifyPropertyAccess();
            return this.loreEvent->Revision;
        }
    }

    public unsafe UInt64 RevisionNumber
    {
        get
        {
            this.VerifyPropertyAccess();
            return this.loreEvent->RevisionNumber;
        }
    }

    /// <summary>
    /// Revision becomes a byte array through Data, while RevisionNumber is copied unchanged as a
    /// 64-bit value.
    /// </summary>
    public LoreBranchMergeIntoRevisionEventData Clone()
    {
        this.VerifyPropertyAccess();
        return new LoreBranchMergeIntoRevisionEventData
        {
            Revision = this.Revision.Data,
            RevisionNumber = this.RevisionNumber,
        };
    }

    public void Dispose()
    {
        this.disposed = true;
    }
}
public sealed class LoreBranchMergeIntoRevisionEventData : LoreEvent
{
    public UInt64 RevisionNumber { get; set; }
    public byte[] Revision { get; set; } = [];

    public LoreBranchMergeIntoRevisionEventData() : base(LoreEventTag.BRANCH_MERGE_INTO_REVISION) { }
}

/// <summary>
/// Another pointer-sized count, this one opening the sync stage of a merge into a branch.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
internal struct _LoreBranchMergeIntoSyncBeginEventData
{
    nuint count;

    public readonly nuint Count => this.count;
}
/// <summary>
/// Guarded view for the sync-begin count.
/// </summary>
public sealed class LoreBranchMergeIntoSyncBeginEventDataFFI : IDisposable
{
    unsafe _LoreBranchMergeIntoSyncBeginEventData* loreEvent;
    bool disposed;

    unsafe private LoreBranchMergeIntoSyncBeginEventDataFFI(_LoreBranchMergeIntoSyncBeginEventData* input)
    {
        this.loreEvent = input;
    }

    internal unsafe static LoreBranchMergeIntoSyncBeginEventDataFFI From(_LoreBranchMergeIntoSyncBeginEventData* input)
    {
        return new LoreBranchMergeIntoSyncBeginEventDataFFI(input);
    }

    unsafe void VerifyPropertyAccess()
    {
        if (disposed || this.loreEvent == null)
        {
            throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }

    public unsafe nuint Count
    {
        get
        {
            this.VerifyPropertyAccess();
            return this.loreEvent->Count;
        }
    }

    /// <summary>
    /// Clones the count into a managed event tagged BRANCH_MERGE_INTO_SYNC_BEGIN.
    /// </summary>
    public LoreBranchMergeIntoSyncBeginEventData Clone()
    {
        this.VerifyPropertyAccess();
        return new LoreBranchMergeIntoSyncBeginEventData
        {
            Count = this.Count,
        };
    }

    public void Dispose()
    {
        this.disposed = true;
    }
}
public sealed class LoreBranchMergeIntoSyncBeginEventData : LoreEvent
{
    public nuint Count { get; set; }

    public LoreBranchMergeIntoSyncBeginEventData() : base(LoreEventTag.BRANCH_MERGE_INTO_SYNC_BEGIN) { }
}

/// <summary>
/// Pointer-sized count that closes the sync stage. It has the same width caveat as the other nuint
/// fields.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
internal struct _LoreBranchMergeIntoSyncEndEventData
{
    nuint count;

    public readonly nuint Count => this.count;
}
/// <summary>
/// Guarded view for the sync-end count.
/// </summary>
public sealed class LoreBranchMergeIntoSyncEndEventDataFFI : IDisposable
{
    unsafe _LoreBranchMergeIntoSyncEndEventData* loreEvent;
    bool disposed;

    unsafe private LoreBranchMergeIntoSyncEndEventDataFFI(_LoreBranchMergeIntoSyncEndEventData* input)
    {
        this.loreEvent = input;
    }

    internal unsafe static LoreBranchMergeIntoSyncEndEventDataFFI From(_LoreBranchMergeIntoSyncEndEventData* input)
    {
        return new LoreBranchMergeIntoSyncEndEventDataFFI(input);
    }

    unsafe void VerifyPropertyAccess()
    {
        if (disposed || this.loreEvent == null)
        {
            throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }

    public unsafe nuint Count
    {
        get
        {
            this.VerifyPropertyAccess();
            return this.loreEvent->Count;
        }
    }

    /// <summary>
    /// After this call the returned event is independent of the native record and can be kept after
    /// the callback returns.
    /// </summary>
    public LoreBranchMergeIntoSyncEndEventData Clone()
    {
        this.VerifyPropertyAccess();
        return new LoreBranchMergeIntoSyncEndEventData
        {
            Count = this.Count,
        };
    }

    public void Dispose()
    {
        this.disposed = true;
    }
}
public sealed class LoreBranchMergeIntoSyncEndEventData : LoreEvent
{
    public nuint Count { get; set; }

    public LoreBranchMergeIntoSyncEndEventData() : base(LoreEventTag.BRANCH_MERGE_INTO_SYNC_END) { }
}

/// <summary>
/// Native resolve-file record holding one string, with the same layout as the unresolve-file
/// record.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
internal struct _LoreBranchMergeResolveFileEventData
{
    LoreString path;

    public readonly string Path => LoreString.ToNative(this.path);
}
/// <summary>
/// Pointer view for a resolved file path.
/// </summary>
public sealed class LoreBranchMergeResolveFileEventDataFFI : IDisposable
{
    unsafe _LoreBranchMergeResolveFileEventData* loreEvent;
    bool disposed;

    unsafe private LoreBranchMergeResolveFileEventDataFFI(_LoreBranchMergeResolveFileEventData* input)
    {
        this.loreEvent = input;
    }

    internal unsafe static LoreBranchMergeResolveFileEventDataFFI From(_LoreBranchMergeResolveFileEventData* input)
    {
        return new LoreBranchMergeResolveFileEventDataFFI(input);
    }

    unsafe void VerifyPropertyAccess()
    {
        if (disposed || this.loreEvent == null)
        {
            throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }

    public unsafe string Path
    {
        get
        {
            this.VerifyPropertyAccess();
            return this.loreEvent->Path;
        }
    }

    /// <summary>
    /// Copies the decoded path into a managed event tagged BRANCH_MERGE_RESOLVE_FILE.
    /// </summary>
    public LoreBranchMergeResolveFileEventData Clone()
    {
        this.VerifyPropertyAccess();
        return new LoreBranchMergeResolveFileEventData
        {
            Path = this.Path,
        };
    }

    public void Dispose()
    {
        this.disposed = true;
    }
}
public sealed class LoreBranchMergeResolveFileEventData : LoreEvent
{
    public string Path { get; set; } = String.Empty;

    public LoreBranchMergeResolveFileEventData() : base(LoreEventTag.BRANCH_MERGE_RESOLVE_FILE) { }
}

/// <summary>
/// Repository identifier then revision hash, the same field order as the unresolve-revision record.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
internal struct _LoreBranchMergeResolveRevisionEventData
{
    LoreRepositoryId repository;
    LoreHash revision;

    public readonly LoreRepositoryId Repository => this.repository;
    public readonly LoreHash Revision => this.revision;
}
/// <summary>
/// Pointer view over the resolve-revision record.
/// </summary>
public sealed class LoreBranchMergeResolveRevisionEventDataFFI : IDisposable
{
    unsafe _LoreBranchMergeResolveRevisionEventData* loreEvent;
    bool disposed;

    unsafe private LoreBranchMergeResolveRevisionEventDataFFI(_LoreBranchMergeResolveRevisionEventData* input)
    {
        this.loreEvent = input;
    }

    internal unsafe static LoreBranchMergeResolveRevisionEventDataFFI From(_LoreBranchMergeResolveRevisionEventData* input)
    {
        return new LoreBranchMergeResolveRevisionEventDataFFI(input);
    }

    unsafe void VerifyPropertyAccess()
    {
        if (disposed || this.loreEvent == null)
        {
            throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }

    public unsafe LoreRepositoryId Repository
    {
        get
        {
            this.VerifyPropertyAccess();
            return this.loreEvent->Repository;
        }
    }

    public unsafe LoreHash Revision
    {
        get
        {
            this.VerifyPropertyAccess();
            return this.loreEvent->Revision;
        }
    }

    /// <summary>
    /// Both identifiers are stored in byte-array form through their Data members.
    /// </summary>
    public LoreBranchMergeResolveRevisionEventData Clone()
    {
        this.VerifyPropertyAccess();
        return new LoreBranchMergeResolveRevisionEventData
        {
            Repository = this.Repository.Data,
            Revision = this.Revision.Data,
        };
    }

    public void Dispose()
    {
        this.disposed = true;
    }
}
public sealed class LoreBranchMergeResolveRevisionEventData : LoreEvent
{
    public byte[] Repository { get; set; } = [];
    public byte[] Revision { get; set; } = [];

    public LoreBranchMergeResolveRevisionEventData() : base(LoreEventTag.BRANCH_MERGE_RESOLVE_REVISION) { }
}

/// <summary>
/// Branch identifier, revision hash and 64-bit revision number in that order. This is the only
/// record here that carries a branch identifier.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
internal struct _LoreBranchMergeStartBeginEventData
{
    LoreBranchId branch;
    LoreHash revision;
    UInt64 revision_number;

    public readonly LoreBranchId Branch => this.branch;
    public readonly LoreHash Revision => this.revision;
    public readonly UInt64 RevisionNumber => this.revision_number;
}
/// <summary>
/// Guarded pointer view over the start-begin record.
/// </summary>
public sealed class LoreBranchMergeStartBeginEventDataFFI : IDisposable
{
    unsafe _LoreBranchMergeStartBeginEventData* loreEvent;
    bool disposed;

    unsafe private LoreBranchMergeStartBeginEventDataFFI(_LoreBranchMergeStartBeginEventData* input)
    {
        this.loreEvent = input;
    }

    internal unsafe static LoreBranchMergeStartBeginEventDataFFI From(_LoreBranchMergeStartBeginEventData* input)
    {
        return new LoreBranchMergeStartBeginEventDataFFI(input);
    }

    unsafe void VerifyPropertyAccess()
    {
        if (disposed || this.loreEvent == null)
        {
            throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }
    }

    public unsafe LoreBranchId Branch
    {
        get
        {
            this.VerifyPropertyAccess();
            return this.loreEvent->Branch;
        }
    }

    public unsafe LoreHash Revision
    {
        get
        {
            this.VerifyPropertyAccess();
            return this.loreEvent->Revision;
        }
    }

    public unsafe UInt64 RevisionNumber
    {
        get
        {
            this.VerifyPropertyAccess();
            return this.loreEvent->RevisionNumber;
        }
    }

    /// <summary>
    /// Converts the branch and revision identifiers to bytes through Data and keeps the revision
    /// number as is. All three reads pass the access check first.
    /// </summary>
    public LoreBranchMergeStartBeginEventData Clone()
    {
        this.VerifyPropertyAccess();
        return new LoreBranchMergeStartBeginEventData
        {
            Branch = this.Branch.Data,
            Revision = this.Revision.Data,
            RevisionNumber = this.RevisionNumber,
        };
    }

    public void Dispose()
    {
        this.disposed = true;
    }
}
/// <summary>
/// Tagged BRANCH_MERGE_START_BEGIN. Both identifier arrays default to empty until they are
/// assigned.
/// </summary>
public sealed class LoreBranchMergeStartBeginEventData : LoreEvent
{
    public UInt64 RevisionNumber { get; set; }
    public byte[] Branch { get; set; } = [];
    public byte[] Revision { get; set; } = [];

    public LoreBranchMergeStartBeginEventData() : base(LoreEventTag.BRANCH_MERGE_START_BEGIN) { }
}

/// <summary>
/// Six pointer-sized file counters, two 64-bit byte counters and a trailing flag byte. Because the
/// nuint fields change width with bitness, bytes_update sits at offset 48 in a 64-bit process (6 ×
/// 8) but at 24 in a 32-bit one (6 × 4). discovery_complete follows at 64 or 40.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
internal struct _LoreRevisionSyncProgressEventData
{
    /// <summary>
    /// Progress and total for updated files; the delete fields below use the same pairing.
    /// </summary>
    nuint file_update;
    nuint file_update_total;

    nuint file_delete;
    nuint file_delete_total;

    /// <summary>
    /// Automerge and conflict counts have no matching totals here.
    /// </summary>
    nuint file_automerge;
    nuint file_conflict;

    UInt64 bytes_update;
    UInt64 bytes_update_total;

    /// <summary>
    /// A single byte that DiscoveryComplete turns into a bool, where any nonzero value means true.
    /// </summary>
    byte discovery_complete;

    public readonly nuint FileUpdate => this.file_update;
    public readonly nuint FileUpdateTotal => this.file_update_total;
    public readonly nuint FileDelete => this.file_delete;
    public readonly nuint FileDeleteTotal => this.file_delete_total;
    public readonly nuint FileAutomerge => this.file_automerge;
    public readonly nuint FileConflict => this.file_conflict;
    public readonly UInt64 BytesUpdate => this.bytes_update;
    public readonly UInt64 BytesUpdateTotal => this.bytes_update_total;
    public readonly bool DiscoveryComplete => Convert.ToBoolean(this.discovery_complete);
}
