/*
 * Maps native event payloads into .NET in three layers for each event kind: an internal sequential
 * struct that mirrors the native field layout, a disposable wrapper holding a raw pointer to that
 * struct, and a managed LoreEvent subclass holding plain values. A wrapper is created only through
 * its internal From factory, which stores the pointer. Every wrapper property and every Clone
 * first calls VerifyPropertyAccess, so reads throw ObjectDisposedException once Dispose has set
 * the flag or when the pointer is null. Dispose only sets that flag and frees nothing, so the
 * memory stays owned by whoever supplied the pointer. Clone builds the matching managed event,
 * turning string handles into strings and ids or hashes into byte arrays through their Data
 * member, and the LoreEvent classes shown carry no disposed check.
 */
using System;
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events
{
    #region LINK_CHANGE
    /// <summary>
    /// Sequential layout keeps fields in declaration order, so this struct matches the native
    /// payload only while field order and field types stay exactly as written; inserting, removing,
    /// reordering or retyping a field shifts the offset of every field after it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct _LoreLinkChangeEventData
    {
        /// <summary>
        /// Native string handle, kept in its raw form; it is converted through LoreString.ToNative
        /// each time LinkPath is read, not once when the struct arrives.
        /// </summary>
        private LoreString link_path;
        private LoreRepositoryId link_repository;
        private LoreBranchId branch;
        private LoreHash revision;
        /// <summary>
        /// Last field, read back as the LoreFileAction enum without any range check, so an
        /// unexpected native value comes through as an undefined enum value.
        /// </summary>
        private LoreFileAction action;

        public string LinkPath { get => LoreString.ToNative(link_path); }
        public LoreRepositoryId LinkRepository { get => link_repository; }
        public LoreBranchId Branch { get => branch; }
        public LoreHash Revision { get => revision; }
        public LoreFileAction Action { get => action; }
    }

    /// <summary>
    /// Wrapper over a link-change payload that copies nothing up front: each property dereferences
    /// the stored pointer at read time, so it returns whatever the memory holds at that moment.
    /// </summary>
    public sealed unsafe class LoreLinkChangeEventDataFFI : System.IDisposable
    {
        /// <summary>
        /// Set once by the constructor and never cleared, so the disposed flag is the only thing
        /// that blocks reads after Dispose.
        /// </summary>
        private _LoreLinkChangeEventData* loreEvent;
        private bool disposed;

        /// <summary>
        /// The constructor is private and From is internal, so code outside this assembly cannot
        /// wrap an arbitrary pointer; From performs no checks of its own.
        /// </summary>
        private LoreLinkChangeEventDataFFI(_LoreLinkChangeEventData* input) => loreEvent = input;
        internal static LoreLinkChangeEventDataFFI From(_LoreLinkChangeEventData* input) => new(input);

        /// <summary>
        /// Shared guard for every property and for Clone; a null pointer is treated like a disposed
        /// wrapper, so From(null) yields an object whose every read throws.
        /// </summary>
        private void VerifyPropertyAccess()
        {
            if (disposed || loreEvent == null)
                throw new System.ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }

        public string LinkPath { get { VerifyPropertyAccess(); return loreEvent->LinkPath; } }
        public LoreRepositoryId LinkRepository { get { VerifyPropertyAccess(); return loreEvent->LinkRepository; } }
        public LoreBranchId Branch { get { VerifyPropertyAccess(); return loreEvent->Branch; } }
        public LoreHash Revision { get { VerifyPropertyAccess(); return loreEvent->Revision; } }
        public LoreFileAction Action { get { VerifyPropertyAccess(); return loreEvent->Action; } }

        /// <summary>
        /// Snapshots all five fields into a LoreLinkChangeEventData; the check on entry makes a
        /// disposed wrapper throw before any object is allocated, and each property read inside
        /// repeats the same check.
        /// </summary>
        public LoreLinkChangeEventData Clone()
        {
            VerifyPropertyAccess();
            // LinkRepository, Branch and Revision are stored through their Data member as byte
            // arrays, LinkPath as a managed string and Action as the enum value just read.
            return new LoreLinkChangeEventData()
            {
                LinkPath = LinkPath,
                LinkRepository = LinkRepository.Data,
                Branch = Branch.Data,
                Revision = Revision.Data,
                Action = Action
            };
        }

        /// <summary>
        /// Only sets the flag: the native struct is neither freed nor written, and calling Dispose
        /// a second time changes nothing further.
        /// </summary>
        public void Dispose()
        {
            disposed = true;
        }
    }

    /// <summary>
    /// Managed link-change event tagged LINK_CHANGE through the base constructor; the string and
    /// array properties start as an empty string or empty array rather than null, though the
    /// setters accept any value.
    /// </summary>
    public sealed class LoreLinkChangeEventData : LoreEvent
    {
        public string LinkPath { get; set; } = string.Empty;
        public byte[] LinkRepository { get; set; } = Array.Empty<byte>();
        public byte[] Branch { get; set; } = Array.Empty<byte>();
        public byte[] Revision { get; set; } = Array.Empty<byte>();
        public LoreFileAction Action { get; set; }

        public LoreLinkChangeEventData() : base(LoreEventTag.LINK_CHANGE) { }
    }
    #endregion

    #region LINK_ENTRY
    /// <summary>
    /// Nine fields in native order: a repository id, node numbers, three string handles, a branch
    /// id, a hash and a flags word; the node numbers and flags are 32-bit uints, and their width is
    /// part of the layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct _LoreLinkEntryEventData
    {
        private LoreRepositoryId link;
        private uint link_node;
        private LoreString link_path;
        private uint source_node;
        private LoreString source_path;
        private LoreBranchId branch;
        private LoreString branch_name;
        private LoreHash revision;
        /// <summary>
        /// Raw flags word passed through unchanged; no bit in it is interpreted anywhere in this
        /// code.
        /// </summary>
        private uint flags;

        public LoreRepositoryId Link { get => link; }
        public uint LinkNode { get => link_node; }
        public string LinkPath { get => LoreString.ToNative(link_path); }
        public uint SourceNode { get => source_node; }
        public string SourcePath { get => LoreString.ToNative(source_path); }
        public LoreBranchId Branch { get => branch; }
        public string BranchName { get => LoreString.ToNative(branch_name); }
        public LoreHash Revision { get => revision; }
        public uint Flags { get => flags; }
    }

    /// <summary>
    /// Same pointer-wrapper scheme as the link-change wrapper, for link entries; LinkPath,
    /// SourcePath and BranchName each convert their native string on every read.
    /// </summary>
    public sealed unsafe class LoreLinkEntryEventDataFFI : System.IDisposable
    {
        private _LoreLinkEntryEventData* loreEvent;
        private bool disposed;

        private LoreLinkEntryEventDataFFI(_LoreLinkEntryEventData* input) => loreEvent = input;
        internal static LoreLinkEntryEventDataFFI From(_LoreLinkEntryEventData* input) => new(input);

        private void VerifyPropertyAccess()
        {
            if (disposed || loreEvent == null)
                throw new System.ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }

        public LoreRepositoryId Link { get { VerifyPropertyAccess(); return loreEvent->Link; } }
        public uint LinkNode { get { VerifyPropertyAccess(); return loreEvent->LinkNode; } }
        public string LinkPath { get { VerifyPropertyAccess(); return loreEvent->LinkPath; } }
        public uint SourceNode { get { VerifyPropertyAccess(); return loreEvent->SourceNode; } }
        public string SourcePath { get { VerifyPropertyAccess(); return loreEvent->SourcePath; } }
        public LoreBranchId Branch { get { VerifyPropertyAccess(); return loreEvent->Branch; } }
        public string BranchName { get { VerifyPropertyAccess(); return loreEvent->BranchName; } }
        public LoreHash Revision { get { VerifyPropertyAccess(); return loreEvent->Revision; } }
        public uint Flags { get { VerifyPropertyAccess(); return loreEvent->Flags; } }

        /// <summary>
        /// Link, Branch and Revision become byte arrays via Data, while both node numbers and Flags
        /// are copied as plain uints; counting the check on entry and one check per property read,
        /// this clone performs the disposed check ten times.
        /// </summary>
        public LoreLinkEntryEventData Clone()
        {
            VerifyPropertyAccess();
            return new LoreLinkEntryEventData()
            {
                Link = Link.Data,
                LinkNode = LinkNode,
                LinkPath = LinkPath,
                SourceNode = SourceNode,
                SourcePath = SourcePath,
                Branch = Branch.Data,
                BranchName = BranchName,
                Revision = Revision.Data,
                Flags = Flags
            };
        }

        public void Dispose()
        {
            disposed = true;
        }
    }

    /// <summary>
    /// Managed link-entry event tagged LINK_ENTRY; Branch holds the branch id bytes and BranchName
    /// the text name, filled by Clone from two separate native fields.
    /// </summary>
    public sealed class LoreLinkEntryEventData : LoreEvent
    {
        public byte[] Link { get; set; } = Array.Empty<byte>();
        public uint LinkNode { get; set; }
        public string LinkPath { get; set; } = string.Empty;
        public uint SourceNode { get; set; }
        public string SourcePath { get; set; } = string.Empty;
        public byte[] Branch { get; set; } = Array.Empty<byte>();
        public string BranchName { get; set; } = string.Empty;
        public byte[] Revision { get; set; } = Array.Empty<byte>();
        public uint Flags { get; set; }

        public LoreLinkEntryEventData() : base(LoreEventTag.LINK_ENTRY) { }
    }
    #endregion

    #region LOCK_FILE_ACQUIRE
    /// <summary>
    /// Payload with a single string handle; even a one-field struct has to match the native size
    /// and layout exactly for the pointer reads to be correct.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct _LoreLockFileAcquireEventData
    {
        private LoreString path;

        public string Path { get => LoreString.ToNative(path); }
    }

    /// <summary>
    /// Path-only wrapper that follows the same rules as the link-change wrapper: Path and Clone
    /// throw after Dispose or when the pointer is null.
    /// </summary>
    public sealed unsafe class LoreLockFileAcquireEventDataFFI : System.IDisposable
    {
        private _LoreLockFileAcquireEventData* loreEvent;
        private bool disposed;

        private LoreLockFileAcquireEventDataFFI(_LoreLockFileAcquireEventData* input) => loreEvent = input;
        internal static LoreLockFileAcquireEventDataFFI From(_LoreLockFileAcquireEventData* input) => new(input);

        private void VerifyPropertyAccess()
        {
            if (disposed || loreEvent == null)
                throw new System.ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }

        public string Path { get { VerifyPropertyAccess(); return loreEvent->Path; } }

        /// <summary>
        /// The returned event holds Path as a managed string, so it can still be read after this
        /// wrapper is disposed.
        /// </summary>
        public LoreLockFileAcquireEventData Clone()
        {
            VerifyPropertyAccess();
            return new LoreLockFileAcquireEventData() { Path = Path };
        }

        public void Dispose()
        {
            disposed = true;
        }
    }

    /// <summary>
    /// Tagged LOCK_FILE_ACQUIRE; Path stays an empty string until Clone or a caller assigns it.
    /// </summary>
    public sealed class LoreLockFileAcquireEventData : LoreEvent
    {
        public string Path { get; set; } = string.Empty;

        public LoreLockFileAcquireEventData() : base(LoreEventTag.LOCK_FILE_ACQUIRE) { }
    }
    #endregion

    #region LOCK_FILE_ACQUIRE_IGNORE
    /// <summary>
    /// Same single-path layout as the acquire payload but a separate type, so a pointer to one
    /// cannot be passed where the other is expected without an explicit cast.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct _LoreLockFileAcquireIgnoreEventData
    {
        private LoreString path;

        public string Path { get => LoreString.ToNative(path); }
    }

    /// <summary>
    /// Same shape as the acquire wrapper; only the struct it points to and the tag of the cloned
    /// event differ.
    /// </summary>
    public sealed unsafe class LoreLockFileAcquireIgnoreEventDataFFI : System.IDisposable
    {
        private _LoreLockFileAcquireIgnoreEventData* loreEvent;
        private bool disposed;

        private LoreLockFileAcquireIgnoreEventDataFFI(_LoreLockFileAcquireIgnoreEventData* input) => loreEvent = input;
        internal static LoreLockFileAcquireIgnoreEventDataFFI From(_LoreLockFileAcquireIgnoreEventData* input) => new(input);

        private void VerifyPropertyAccess()
        {
            if (disposed || loreEvent == null)
                throw new System.ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }

        public string Path { get { VerifyPropertyAccess(); return loreEvent->Path; } }

        public LoreLockFileAcquireIgnoreEventData Clone()
        {
            VerifyPropertyAccess();
            return new LoreLockFileAcquireIgnoreEventData() { Path = Path };
        }

        public void Dispose()
        {
            disposed = true;
        }
    }

    /// <summary>
    /// Tagged LOCK_FILE_ACQUIRE_IGNORE, which is what tells it apart from the acquire event when
    /// both carry just a path.
    /// </summary>
    public sealed class LoreLockFileAcquireIgnoreEventData : LoreEvent
    {
        public string Path { get; set; } = string.Empty;

        public LoreLockFileAcquireIgnoreEventData() : base(LoreEventTag.LOCK_FILE_ACQUIRE_IGNORE) { }
    }
    #endregion

    #region LOCK_FILE_STATUS_BEGIN
    /// <summary>
    /// One unsigned 64-bit count; Clone copies it unchanged, so values up to 18446744073709551615
    /// pass through without truncation or sign problems.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct _LoreLockFileStatusBeginEventData
    {
        private ulong count;

        public ulong Count { get => count; }
    }

    /// <summary>
    /// Count-only wrapper; reading Count dereferences the pointer each time, so two reads are two
    /// separate memory loads.
    /// </summary>
    public sealed unsafe class LoreLockFileStatusBeginEventDataFFI : System.IDisposable
    {
        private _LoreLockFileStatusBeginEventData* loreEvent;
        private bool disposed;

        private LoreLockFileStatusBeginEventDataFFI(_LoreLockFileStatusBeginEventData* input) => loreEvent = input;
        internal static LoreLockFileStatusBeginEventDataFFI From(_LoreLockFileStatusBeginEventData* input) => new(input);

        private void VerifyPropertyAccess()
        {
            if (disposed || loreEvent == null)
                throw new System.ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }

        public ulong Count { get { VerifyPropertyAccess(); return loreEvent->Count; } }

        public LoreLockFileStatusBeginEventData Clone()
        {
            VerifyPropertyAccess();
            return new LoreLockFileStatusBeginEventData() { Count = Count };
        }

        public void Dispose()
        {
            disposed = true;
        }
    }

    /// <summary>
    /// Tagged LOCK_FILE_STATUS_BEGIN; Count defaults to 0, which cannot be told apart from a cloned
    /// count of zero.
    /// </summary>
    public sealed class LoreLockFileStatusBeginEventData : LoreEvent
    {
        public ulong Count { get; set; }

        public LoreLockFileStatusBeginEventData() : base(LoreEventTag.LOCK_FILE_STATUS_BEGIN) { }
    }
    #endregion

    #region LOCK_FILE_STATUS
    /// <summary>
    /// Two string handles followed by a 64-bit value; locked_at is kept as a bare unsigned number,
    /// with no unit or epoch applied in this code.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct _LoreLockFileStatusEventData
    {
        private LoreString path;
        private LoreString owner;
        private ulong locked_at;

        public string Path { get => LoreString.ToNative(path); }
        public string Owner { get => LoreString.ToNative(owner); }
        public ulong LockedAt { get => locked_at; }
    }

    /// <summary>
    /// Wrapper over one lock-status payload; Path and Owner are converted on each read, and
    /// LockedAt is returned exactly as stored.
    /// </summary>
    public sealed unsafe class LoreLockFileStatusEventDataFFI : System.IDisposable
    {
        private _LoreLockFileStatusEventData* loreEvent;
        private bool disposed;

        private LoreLockFileStatusEventDataFFI(_LoreLockFileStatusEventData* input) => loreEvent = input;
        internal static LoreLockFileStatusEventDataFFI From(_LoreLockFileStatusEventData* input) => new(input);

        private void VerifyPropertyAccess()
        {
            if (disposed || loreEvent == null)
                throw new System.ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }

        public string Path { get { VerifyPropertyAccess(); return loreEvent->Path; } }
        public string Owner { get { VerifyPropertyAccess(); return loreEvent->Owner; } }
        public ulong LockedAt { get { VerifyPropertyAccess(); return loreEvent->LockedAt; } }

        /// <summary>
        /// Converts both strings at the moment of cloning and copies LockedAt unchanged, so any
        /// conversion to a date or time is left to whoever reads the cloned event.
        /// </summary>
        public LoreLockFileStatusEventData Clone()
        {
            VerifyPropertyAccess();
            return new LoreLockFileStatusEventData()
            {
                Path = Path,
                Owner = Owner,
                LockedAt = LockedAt
            };
        }

        public void Dispose()
        {
            disposed = true;
        }
    }

    /// <summary>
    /// Tagged LOCK_FILE_STATUS; Owner and Path default to empty strings and LockedAt to 0.
    /// </summary>
    public sealed class LoreLockFileStatusEventData : LoreEvent
    {
        public string Path { get; set; } = string.Empty;
        public string Owner { get; set; } = string.Empty;
        public ulong LockedAt { get; set; }

        public LoreLockFileStatusEventData() : base(LoreEventTag.LOCK_FILE_STATUS) { }
    }
    #endregion

    #region LOCK_FILE_QUERY_BEGIN
    /// <summary>
    /// Same one-count layout as the status-begin payload, kept as its own type so each event tag
    /// maps to exactly one struct.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct _LoreLockFileQueryBeginEventData
    {
        private ulong count;

        public ulong Count { get => count; }
    }

    /// <summary>
    /// Count-only wrapper identical in behavior to the status-begin wrapper, bound to the
    /// query-begin struct.
    /// </summary>
    public sealed unsafe class LoreLockFileQueryBeginEventDataFFI : System.IDisposable
    {
        private _LoreLockFileQueryBeginEventData* loreEvent;
        private bool disposed;

        private LoreLockFileQueryBeginEventDataFFI(_LoreLockFileQueryBeginEventData* input) => loreEvent = input;
        internal static LoreLockFileQueryBeginEventDataFFI From(_LoreLockFileQueryBeginEventData* input) => new(input);

        private void VerifyPropertyAccess()
        {
            if (disposed || loreEvent == null)
                throw new System.ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }

        public ulong Count { get { VerifyPropertyAccess(); return loreEvent->Count; } }

        public LoreLockFileQueryBeginEventData Clone()
        {
            VerifyPropertyAccess();
            return new LoreLockFileQueryBeginEventData() { Count = Count };
        }

        public void Dispose()
        {
            disposed = true;
        }
    }

    /// <summary>
    /// Tagged LOCK_FILE_QUERY_BEGIN; Count defaults to 0 like the status-begin event.
    /// </summary>
    public sealed class LoreLockFileQueryBeginEventData : LoreEvent
    {
        public ulong Count { get; set; }

        public LoreLockFileQueryBeginEventData() : base(LoreEventTag.LOCK_FILE_QUERY_BEGIN) { }
    }
    #endregion

    #region LOCK_FILE_QUERY
    /// <summary>
    /// Same fields as the status payload with a branch id placed first; that leading field shifts
    /// the offsets of path, owner and locked_at, so the two structs cannot share one layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct _LoreLockFileQueryEventData
    {
        private LoreBranchId branch;
        private LoreString path;
        private LoreString owner;
        private ulong locked_at;

        public LoreBranchId Branch { get => branch; }
        public string Path { get => LoreString.ToNative(path); }
        public string Owner { get => LoreString.ToNative(owner); }
        public ulong LockedAt { get => locked_at; }
    }

    /// <summary>
    /// Wrapper over one lock-query payload; Branch comes back as the LoreBranchId value, and its
    /// byte form is taken only in Clone.
    /// </summary>
    public sealed unsafe class LoreLockFileQueryEventDataFFI : System.IDisposable
    {
        private _LoreLockFileQueryEventData* loreEvent;
        private bool disposed;

        private LoreLockFileQueryEventDataFFI(_LoreLockFileQueryEventData* input) => loreEvent = input;
        internal static LoreLockFileQueryEventDataFFI From(_LoreLockFileQueryEventData* input) => new(input);

        private void VerifyPropertyAccess()
        {
            if (disposed || loreEvent == null)
                throw new System.ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }

        public LoreBranchId Branch { get { VerifyPropertyAccess(); return loreEvent->Branch; } }
        public string Path { get { VerifyPropertyAccess(); return loreEvent->Path; } }
        public string Owner { get { VerifyPropertyAccess(); return loreEvent->Owner; } }
        public ulong LockedAt { get { VerifyPropertyAccess(); return loreEvent->LockedAt; } }

        /// <summary>
        /// Branch becomes a byte array via Data; Path, Owner and LockedAt are copied the same way
        /// as in the status clone.
        /// </summary>
        public LoreLockFileQueryEventData Clone()
        {
            VerifyPropertyAccess();
            return new LoreLockFileQueryEventData()
            {
                Branch = Branch.Data,
                Path = Path,
                Owner = Owner,
                LockedAt = LockedAt
            };
        }

        public void Dispose()
        {
            disposed = true;
        }
    }

    /// <summary>
    /// Tagged LOCK_FILE_QUERY; Branch starts as an empty array, so an instance that was not filled
    /// by Clone has no branch bytes.
    /// </summary>
    public sealed class LoreLockFileQueryEventData : LoreEvent
    {
        public byte[] Branch { get; set; } = Array.Empty<byte>();
        public string Path { get; set; } = string.Empty;
        public string Owner { get; set; } = string.Empty;
        public ulong LockedAt { get; set; }

        public LoreLockFileQueryEventData() : base(LoreEventTag.LOCK_FILE_QUERY) { }
    }
    #endregion

    #region LOCK_FILE_RELEASE
    /// <summary>
    /// Path-only payload with the same layout as the acquire and ignore payloads, under its own
    /// type.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct _LoreLockFileReleaseEventData
    {
        private LoreString path;

        public string Path { get => LoreString.ToNative(path); }
    }

    /// <summary>
    /// Path-only wrapper; like the other wrappers, Dispose does not release the memory behind the
    /// pointer.
    /// </summary>
    public sealed unsafe class LoreLockFileReleaseEventDataFFI : System.IDisposable
    {
        private _LoreLockFileReleaseEventData* loreEvent;
        private bool disposed;

        private LoreLockFileReleaseEventDataFFI(_LoreLockFileReleaseEventData* input) => loreEvent = input;
        internal static LoreLockFileReleaseEventDataFFI From(_LoreLockFileReleaseEventData* input) => new(input);

        private void VerifyPropertyAccess()
        {
            if (disposed || loreEvent == null)
                throw new System.ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }

        public string Path { get { VerifyPropertyAccess(); return loreEvent->Path; } }

        public LoreLockFileReleaseEventData Clone()
        {
            VerifyPropertyAccess();
            return new LoreLockFileReleaseEventData() { Path = Path };
        }

        public void Dispose()
        {
            disposed = true;
        }
    }

    /// <summary>
    /// Tagged LOCK_FILE_RELEASE; Path defaults to an empty string.
    /// </summary>
    public sealed class LoreLockFileReleaseEventData : LoreEvent
    {
        public string Path { get; set; } = string.Empty;

        public LoreLockFileReleaseEventData() : base(LoreEventTag.LOCK_FILE_RELEASE) { }
    }
    #endregion

    #region LOCK_FILE_RELEASE_NOT_FOUND
    /// <summary>
    /// The payload is one 32-bit field; its value is passed through Unused and Clone without any
    /// interpretation.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct _LoreLockFileReleaseNotFoundEventData
    {
        private uint _unused;

        public uint Unused { get => _unused; }
    }

    /// <summary>
    /// Wrapper whose only property returns that 32-bit field; the same disposed and null checks
    /// apply as for the others.
    /// </summary>
    public sealed unsafe class LoreLockFileReleaseNotFoundEventDataFFI : System.IDisposable
    {
        private _LoreLockFileReleaseNotFoundEventData* loreEvent;
        private bool disposed;

        private LoreLockFileReleaseNotFoundEventDataFFI(_LoreLockFileReleaseNotFoundEventData* input) => loreEvent = input;
        internal static LoreLockFileReleaseNotFoundEventDataFFI From(_LoreLockFileReleaseNotFoundEventData* input) => new(input);

        private void VerifyPropertyAccess()
        {
            if (disposed || loreEvent == null)
                throw new System.ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }

        public uint Unused { get { VerifyPropertyAccess(); return loreEvent->Unused; } }

        public LoreLockFileReleaseNotFoundEventData Clone()
        {
            VerifyPropertyAccess();
            return new LoreLockFileReleaseNotFoundEventData() { Unused = Unused };
        }

        public void Dispose()
        {
            disposed = true;
        }
    }

    /// <summary>
    /// Tagged LOCK_FILE_RELEASE_NOT_FOUND; the event tag itself is what distinguishes it, since
    /// Unused holds no meaning in this code.
    /// </summary>
    public sealed class LoreLockFileReleaseNotFoundEventData : LoreEvent
    {
        public uint Unused { get; set; }

        public LoreLockFileReleaseNotFoundEventData() : base(LoreEventTag.LOCK_FILE_RELEASE_NOT_FOUND) { }
    }
    #endregion

    #region METADATA_CLEAR_FILE
    /// <summary>
    /// Path-only payload; the same one-field layout appears in several regions, each bound to its
    /// own tag.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct _LoreMetadataClearFileEventData
    {
        private LoreString path;

        public string Path { get => LoreString.ToNative(path); }
    }

    /// <summary>
    /// Path-only wrapper; reading Path after Dispose throws instead of touching the pointer.
    /// </summary>
    public sealed unsafe class LoreMetadataClearFileEventDataFFI : System.IDisposable
    {
        private _LoreMetadataClearFileEventData* loreEvent;
        private bool disposed;

        private LoreMetadataClearFileEventDataFFI(_LoreMetadataClearFileEventData* input) => loreEvent = input;
        internal static LoreMetadataClearFileEventDataFFI From(_LoreMetadataClearFileEventData* input) => new(input);

        private void VerifyPropertyAccess()
        {
            if (disposed || loreEvent == null)
                throw new System.ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }

        public string Path { get { VerifyPropertyAccess(); return loreEvent->Path; } }

        public LoreMetadataClearFileEventData Clone()
        {
            VerifyPropertyAccess();
            return new LoreMetadataClearFileEventData() { Path = Path };
        }

        public void Dispose()
        {
            disposed = true;
        }
    }

    /// <summary>
    /// Tagged METADATA_CLEAR_FILE; Path defaults to an empty string.
    /// </summary>
    public sealed class LoreMetadataClearFileEventData : LoreEvent
    {
        public string Path { get; set; } = string.Empty;

        public LoreMetadataClearFileEventData() : base(LoreEventTag.METADATA_CLEAR_FILE) { }
    }
    #endregion

    #region METADATA_CLEAR_REVISION
    /// <summary>
    /// Payload made of a single LoreHash, so the struct's size is exactly that of LoreHash.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct _LoreMetadataClearRevisionEventData
    {
        private LoreHash revision;

        public LoreHash Revision { get => revision; }
    }

    /// <summary>
    /// Hash-only wrapper; Revision returns the LoreHash value read through the pointer.
    /// </summary>
    public sealed unsafe class LoreMetadataClearRevisionEventDataFFI : System.IDisposable
    {
        private _LoreMetadataClearRevisionEventData* loreEvent;
        private bool disposed;

        private LoreMetadataClearRevisionEventDataFFI(_LoreMetadataClearRevisionEventData* input) => loreEvent = input;
        internal static LoreMetadataClearRevisionEventDataFFI From(_LoreMetadataClearRevisionEventData* input) => new(input);

        private void VerifyPropertyAccess()
        {
            if (disposed || loreEvent == null)
                throw new System.ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }

        public LoreHash Revision { get { VerifyPropertyAccess(); return loreEvent->Revision; } }

        public LoreMetadataClearRevisionEventData Clone()
        {
            VerifyPropertyAccess();
            // Revision is the only field, stored through Data as a byte array.
            return new LoreMetadataClearRevisionEventData() { Revision = Revision.Data };
        }

        public void Dispose()
        {
            disposed = true;
        }
    }

    /// <summary>
    /// Tagged METADATA_CLEAR_REVISION; Revision defaults to an empty array.
    /// </summary>
    public sealed class LoreMetadataClearRevisionEventData : LoreEvent
    {
        public byte[] Revision { get; set; } = Array.Empty<byte>();

        public LoreMetadataClearRevisionEventData() : base(LoreEventTag.METADATA_CLEAR_REVISION) { }
    }
    #endregion

    #region PATH_IGNORE
    /// <summary>
    /// Path-only payload with the same layout as the lock and metadata path payloads.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct _LorePathIgnoreEventData
    {
        private LoreString path;

        public string Path { get => LoreString.ToNative(path); }
    }

    /// <summary>
    /// Path-only wrapper, bound to the path-ignore struct.
    /// </summary>
    public sealed unsafe class LorePathIgnoreEventDataFFI : System.IDisposable
    {
        private _LorePathIgnoreEventData* loreEvent;
        private bool disposed;

        private LorePathIgnoreEventDataFFI(_LorePathIgnoreEventData* input) => loreEvent = input;
        internal static LorePathIgnoreEventDataFFI From(_LorePathIgnoreEventData* input) => new(input);

        private void VerifyPropertyAccess()
        {
            if (disposed || loreEvent == null)
                throw new System.ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }

        public string Path { get { VerifyPropertyAccess(); return loreEvent->Path; } }

        public LorePathIgnoreEventData Clone()
        {
            VerifyPropertyAccess();
            return new LorePathIgnoreEventData() { Path = Path };
        }

        public void Dispose()
        {
            disposed = true;
        }
    }

    /// <summary>
    /// Tagged PATH_IGNORE; Path defaults to an empty string.
    /// </summary>
    public sealed class LorePathIgnoreEventData : LoreEvent
    {
        public string Path { get; set; } = string.Empty;

        public LorePathIgnoreEventData() : base(LoreEventTag.PATH_IGNORE) { }
    }
    #endregion

    #region REPOSITORY_CREATE
    /// <summary>
    /// Repository id followed by two string handles, name then path; swapping name and path here
    /// would silently swap the two values instead of failing, since both fields have the same type.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct _LoreRepositoryCreateEventData
    {
        private LoreRepositoryId id;
        private LoreString name;
        private LoreString path;

        public LoreRepositoryId Id { get => id; }
        public string Name { get => LoreString.ToNative(name); }
        public string Path { get => LoreString.ToNative(path); }
    }

    /// <summary>
    /// Wrapper over one repository-create payload; Name and Path each convert their native string
    /// on every read.
    /// </summary>
    public sealed unsafe class LoreRepositoryCreateEventDataFFI : System.IDisposable
    {
        private _LoreRepositoryCreateEventData* loreEvent;
        private bool disposed;

        private LoreRepositoryCreateEventDataFFI(_LoreRepositoryCreateEventData* input) => loreEvent = input;
        internal static LoreRepositoryCreateEventDataFFI From(_LoreRepositoryCreateEventData* input) => new(input);

        private void VerifyPropertyAccess()
        {
            if (disposed || loreEvent == null)
                throw new System.ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }

        public LoreRepositoryId Id { get { VerifyPropertyAccess(); return loreEvent->Id; } }
        public string Name { get { VerifyPropertyAccess(); return loreEvent->Name; } }
        public string Path { get { VerifyPropertyAccess(); return loreEvent->Path; } }

        /// <summary>
        /// Id becomes a byte array via Data, and Name and Path become managed strings.
        /// </summary>
        public LoreRepositoryCreateEventData Clone()
        {
            VerifyPropertyAccess();
            return new LoreRepositoryCreateEventData()
            {
                Id = Id.Data,
                Name = Name,
                Path = Path
            };
        }

        public void Dispose()
        {
            disposed = true;
        }
    }

    /// <summary>
    /// Tagged REPOSITORY_CREATE; Id defaults to an empty array, and Name and Path to empty strings.
    /// </summary>
    public sealed class LoreRepositoryCreateEventData : LoreEvent
    {
        public byte[] Id { get; set; } = Array.Empty<byte>();
        public string Name { get; set; } = string.Empty;
        public string Path { get; set; } = string.Empty;

        public LoreRepositoryCreateEventData() : base(LoreEventTag.REPOSITORY_CREATE) { }
    }
    #endregion

    #region REPOSITORY_CLONE_BEGIN
    /// <summary>
    /// Here the branch arrives as a string handle rather than a LoreBranchId, so the managed Branch
    /// is text, unlike the byte-array Branch of the link and lock-query events.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct _LoreRepositoryCloneBeginEventData
    {
        private LoreRepositoryId repository;
        private LoreString branch;
        private LoreHash revision;
        private LoreString path;

        public LoreRepositoryId Repository { get => repository; }
        public string Branch { get => LoreString.ToNative(branch); }
        public LoreHash Revision { get => revision; }
        public string Path { get => LoreString.ToNative(path); }
    }

    /// <summary>
    /// Wrapper over one clone-begin payload; Branch and Path are strings, while Repository and
    /// Revision keep their native id and hash types.
    /// </summary>
    public sealed unsafe class LoreRepositoryCloneBeginEventDataFFI : System.IDisposable
    {
        private _LoreRepositoryCloneBeginEventData* loreEvent;
        private bool disposed;

        private LoreRepositoryCloneBeginEventDataFFI(_LoreRepositoryCloneBeginEventData* input) => loreEvent = input;
        internal static LoreRepositoryCloneBeginEventDataFFI From(_LoreRepositoryCloneBeginEventData* input) => new(input);

        private void VerifyPropertyAccess()
        {
            if (disposed || loreEvent == null)
                throw new System.ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }

        public LoreRepositoryId Repository { get { VerifyPropertyAccess(); return loreEvent->Repository; } }
        public string Branch { get { VerifyPropertyAccess(); return loreEvent->Branch; } }
        public LoreHash Revision { get { VerifyPropertyAccess(); return loreEvent->Revision; } }
        public string Path { get { VerifyPropertyAccess(); return loreEvent->Path; } }

        /// <summary>
        /// Repository and Revision become byte arrays via Data, and Branch and Path are copied as
        /// strings.
        /// </summary>
        public LoreRepositoryCloneBeginEventData Clone()
        {
            VerifyPropertyAccess();
            return new LoreRepositoryCloneBeginEventData()
            {
                Repository = Repository.Data,
                Branch = Branch,
                Revision = Revision.Data,
                Path = Path
            };
        }

        public void Dispose()
        {
            disposed = true;
        }
    }

    /// <summary>
    /// Tagged REPOSITORY_CLONE_BEGIN; all four properties start empty.
    /// </summary>
    public sealed class LoreRepositoryCloneBeginEventData : LoreEvent
    {
        public byte[] Repository { get; set; } = Array.Empty<byte>();
        public string Branch { get; set; } = string.Empty;
        public byte[] Revision { get; set; } = Array.Empty<byte>();
        public string Path { get; set; } = string.Empty;

        public LoreRepositoryCloneBeginEventData() : base(LoreEventTag.REPOSITORY_CLONE_BEGIN) { }
    }
    #endregion

    #region REPOSITORY_CLONE_PROGRESS
    /// <summary>
    /// The struct's size and layout come entirely from the single LoreRepositoryCloneCountData
    /// field it holds.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct _LoreRepositoryCloneProgressEventData
    {
        private LoreRepositoryCloneCountData count;

        public LoreRepositoryCloneCountData Count { get => count; }
    }

    public sealed unsafe class LoreRepositoryCloneProgressEventDataFFI : System.IDisposable
    {
        private _LoreRepositoryCloneProgressEventData* loreEvent;
        private bool disposed;

        private LoreRepositoryCloneProgressEventDataFFI(_LoreRepositoryCloneProgressEventData* input) => loreEvent = input;
        internal static LoreRepositoryCloneProgressEventDataFFI From(_LoreRepositoryCloneProgressEventData* input) => new(input);

        private void VerifyPropertyAccess()
        {
            if (disposed || loreEvent == null)
                throw new System.ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }

        /// <summary>
        /// Returns the nested struct by value, so the caller gets a copy taken at the moment of the
        /// read.
        /// </summary>
        public LoreRepositoryCloneCountData Count { get { VerifyPropertyAccess(); return loreEvent->Count; } }

        /// <summary>
        /// Places the count struct in the cloned event as a value, without the byte or string
        /// conversion that other clones apply to ids and text.
        /// </summary>
        public LoreRepositoryCloneProgressEventData Clone()
        {
            VerifyPropertyAccess();
            return new LoreRepositoryCloneProgressEventData() { Count = Count };
        }

        /// <summary>
        /// Only sets the flag, as in every other wrapper; reads of Count and calls to Clone throw
        /// from then on.
        /// </summary>
        public void Dispose()
        {
            disposed = true;
        }
    }
    #endregion
}
