/*
 * Mirrors event payloads from a native library as C# types and turns them into managed event
 * objects. Each event kind has three parts: an internal struct whose fields sit in the same order
 * as the native record, a disposable wrapper that holds a raw pointer to that struct, and a sealed
 * LoreEvent subclass whose constructor fixes its tag. A wrapper is built from a pointer with From,
 * and its getters and Clone read through the pointer only until Dispose is called or if the
 * pointer was null. Clone copies every field into the matching LoreEvent, which can be kept after
 * the wrapper stops reading.
 */
using LoreVcs.Types.Enums;
using System;
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Events
{
    /// <summary>
    /// Managed-only status summary event with one unsigned 64-bit counter for each kind of change;
    /// each counter starts at zero until a caller sets it.
    /// </summary>
    public sealed class LoreRepositoryStatusSummaryEventData : LoreEvent
    {
        public ulong Adds { get; set; }
        public ulong Deletes { get; set; }
        public ulong Modifies { get; set; }
        public ulong Moves { get; set; }
        public ulong Copies { get; set; }

        public LoreRepositoryStatusSummaryEventData() : base(LoreEventTag.REPOSITORY_STATUS_SUMMARY) { }
    }

    /// <summary>
    /// Sequential layout keeps the fields in declaration order with platform alignment padding, so
    /// the struct matches the native record only while field order and types stay as written;
    /// reordering, adding or widening a field shifts every later offset.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct _LoreRepositoryStoreImmutableQueryEventData
    {
        /// <summary>
        /// Stored inline at the start of the record, so the size of LoreAddress sets the offset of
        /// every field after it.
        /// </summary>
        private LoreAddress address;
        /// <summary>
        /// Native booleans arrive as single bytes rather than as C# bool, which keeps the layout
        /// one byte wide; the public properties below convert them.
        /// </summary>
        private byte remote;
        private uint status;
        private byte payload;
        private byte subfragment;
        private uint flags;
        private uint payload_size;
        private ulong content_size;

        public LoreAddress Address => address;
        /// <summary>
        /// Convert.ToBoolean on a byte returns true for any nonzero value, so 1 and 2 both read as
        /// true and only 0 reads as false.
        /// </summary>
        public bool Remote => Convert.ToBoolean(remote);
        public uint Status => status;
        public bool Payload => Convert.ToBoolean(payload);
        public bool Subfragment => Convert.ToBoolean(subfragment);
        public uint Flags => flags;
        public uint PayloadSize => payload_size;
        public ulong ContentSize => content_size;
    }

    /// <summary>
    /// Gives read-only access to a native query event through a pointer the wrapper does not own:
    /// it never frees the memory and only stops reading from it. Use Clone to keep the data beyond
    /// the callback.
    /// </summary>
    public sealed class LoreRepositoryStoreImmutableQueryEventDataFFI : IDisposable
    {
        /// <summary>
        /// Raw pointer into native memory. Every getter dereferences it after VerifyPropertyAccess,
        /// so reading after the native side has released the memory is guarded only by the disposed
        /// flag.
        /// </summary>
        private unsafe _LoreRepositoryStoreImmutableQueryEventData* loreEvent;
        /// <summary>
        /// Set by Dispose and never reset, so once a wrapper is disposed every later property read
        /// or Clone throws.
        /// </summary>
        private Boolean disposed = false;

        /// <summary>
        /// Private, so outside this class From is the only way to build a wrapper; the pointer is
        /// stored as given, with no null check here.
        /// </summary>
        private unsafe LoreRepositoryStoreImmutableQueryEventDataFFI(_LoreRepositoryStoreImmutableQueryEventData* input)
        {
            this.loreEvent = input;
        }

        /// <summary>
        /// Wraps the pointer without checking it; a null pointer still yields a wrapper, but each
        /// of its getters throws ObjectDisposedException.
        /// </summary>
        internal unsafe static LoreRepositoryStoreImmutableQueryEventDataFFI From(_LoreRepositoryStoreImmutableQueryEventData* input)
        {
            return new LoreRepositoryStoreImmutableQueryEventDataFFI(input);
        }

        /// <summary>
        /// Guard called first by every getter and by Clone; it treats a null pointer the same as a
        /// disposed wrapper and throws ObjectDisposedException in both cases.
        /// </summary>
        private unsafe void VerifyPropertyAccess()
        {
            if (this.disposed || this.loreEvent == null)
                throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }

        /// <summary>
        /// Each getter runs the guard and then reads one field through the pointer, so every read
        /// sees the native memory as it is at that moment rather than a snapshot.
        /// </summary>
        public unsafe LoreAddress Address
        {
            get
            {
                this.VerifyPropertyAccess();

                return this.loreEvent->Address;
            }
        }

        public unsafe bool Remote
        {
            get
            {
                this.VerifyPropertyAccess();

                return this.loreEvent->Remote;
            }
        }

        public unsafe uint Status
        {
            get
            {
                this.VerifyPropertyAccess();

                return this.loreEvent->Status;
            }
        }

        public unsafe bool Payload
        {
            get
            {
                this.VerifyPropertyAccess();

                return this.loreEvent->Payload;
            }
        }

        public unsafe bool Subfragment
        {
            get
            {
                this.VerifyPropertyAccess();

                return this.loreEvent->Subfragment;
            }
        }

        public unsafe uint Flags
        {
            get
            {
                this.VerifyPropertyAccess();

                return this.loreEvent->Flags;
            }
        }

        public unsafe uint PayloadSize
        {
            get
            {
                this.VerifyPropertyAccess();

                return this.loreEvent->PayloadSize;
            }
        }

        public unsafe ulong ContentSize
        {
            get
            {
                this.VerifyPropertyAccess();

                return this.loreEvent->ContentSize;
            }
        }

        /// <summary>
        /// Builds a managed copy by reading each property in turn, so each read passes the guard; a
        /// disposed wrapper throws before any object is made.
        /// </summary>
        public LoreRepositoryStoreImmutableQueryEventData Clone()
        {
            this.VerifyPropertyAccess();

            // Address goes through LoreAddress.Clone, while the other fields are plain values
            // assigned directly.
            return new LoreRepositoryStoreImmutableQueryEventData()
            {
                Address = this.Address.Clone(),
                Remote = this.Remote,
                Status = this.Status,
                Payload = this.Payload,
                Subfragment = this.Subfragment,
                Flags = this.Flags,
                PayloadSize = this.PayloadSize,
                ContentSize = this.ContentSize,
            };
        }

        /// <summary>
        /// Only sets the flag and clears nothing else; calling it more than once has the same
        /// effect as calling it once.
        /// </summary>
        public void Dispose()
        {
            this.disposed = true;
        }
    }

    /// <summary>
    /// Managed form of the query event that Clone fills in; the base constructor sets its tag. It
    /// holds no pointer, so it can be kept after the callback.
    /// </summary>
    public sealed class LoreRepositoryStoreImmutableQueryEventData : LoreEvent
    {
        /// <summary>
        /// Has no initializer, unlike the byte-array properties elsewhere, so a directly
        /// constructed instance holds the type's default until it is set.
        /// </summary>
        public LoreAddress Address { get; set; }
        public Boolean Remote { get; set; }
        public uint Status { get; set; }
        public Boolean Payload { get; set; }
        public Boolean Subfragment { get; set; }
        public uint Flags { get; set; }
        public uint PayloadSize { get; set; }
        public ulong ContentSize { get; set; }

        public LoreRepositoryStoreImmutableQueryEventData() : base(LoreEventTag.REPOSITORY_STORE_IMMUTABLE_QUERY) { }
    }

    /// <summary>
    /// Native record for the start of a commit, holding one 32-bit field named unused; it is still
    /// declared so the struct has the same size as the native record.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct _LoreRevisionCommitBeginEventData
    {
        /// <summary>
        /// Its value is passed through to the managed event unchanged and is not read anywhere else
        /// in this file.
        /// </summary>
        private uint _unused;

        public uint Unused
        {
            get { return this._unused; }
        }
    }

    /// <summary>
    /// Same pointer wrapper pattern as the query event: guarded getter, Clone into a managed event,
    /// and a Dispose that only blocks further reads.
    /// </summary>
    public sealed class LoreRevisionCommitBeginEventDataFFI : IDisposable
    {
        private unsafe _LoreRevisionCommitBeginEventData* loreEvent;
        private Boolean disposed = false;

        private unsafe LoreRevisionCommitBeginEventDataFFI(_LoreRevisionCommitBeginEventData* input)
        {
            this.loreEvent = input;
        }

        internal unsafe static LoreRevisionCommitBeginEventDataFFI From(_LoreRevisionCommitBeginEventData* input)
        {
            return new LoreRevisionCommitBeginEventDataFFI(input);
        }

        private unsafe void VerifyPropertyAccess()
        {
            if (this.disposed || this.loreEvent == null)
                throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }

        public unsafe uint Unused
        {
            get
            {
                this.VerifyPropertyAccess();

                return this.loreEvent->Unused;
            }
        }

        /// <summary>
        /// Runs the guard before reading, then copies the single field into a new commit-begin
        /// event.
        /// </summary>
        public LoreRevisionCommitBeginEventData Clone()
        {
            this.VerifyPropertyAccess();

            return new LoreRevisionCommitBeginEventData()
            {
                Unused = this.Unused,
            };
        }

        public void Dispose()
        {
            this.disposed = true;
        }
    }

    /// <summary>
    /// Managed commit-begin event; its tag is fixed by the base constructor.
    /// </summary>
    public sealed class LoreRevisionCommitBeginEventData : LoreEvent
    {
        public uint Unused { get; set; }

        public LoreRevisionCommitBeginEventData() : base(LoreEventTag.REVISION_COMMIT_BEGIN) { }
    }

    /// <summary>
    /// Native progress record holding a single count block inline, so the struct has the size and
    /// layout of LoreRevisionCommitCountData.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct _LoreRevisionCommitProgressEventData
    {
        private LoreRevisionCommitCountData count;

        public LoreRevisionCommitCountData Count
        {
            get { return this.count; }
        }
    }

    /// <summary>
    /// Wrapper for progress events; Count is read through the pointer on each access after the
    /// guard runs.
    /// </summary>
    public sealed class LoreRevisionCommitProgressEventDataFFI : IDisposable
    {
        private unsafe _LoreRevisionCommitProgressEventData* loreEvent;
        private Boolean disposed = false;

        private unsafe LoreRevisionCommitProgressEventDataFFI(_LoreRevisionCommitProgressEventData* input)
        {
            this.loreEvent = input;
        }

        internal unsafe static LoreRevisionCommitProgressEventDataFFI From(_LoreRevisionCommitProgressEventData* input)
        {
            return new LoreRevisionCommitProgressEventDataFFI(input);
        }

        private unsafe void VerifyPropertyAccess()
        {
            if (this.disposed || this.loreEvent == null)
                throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }

        public unsafe LoreRevisionCommitCountData Count
        {
            get
            {
                this.VerifyPropertyAccess();

                return this.loreEvent->Count;
            }
        }

        /// <summary>
        /// Copies the Count property into the managed event; Count is read through the guarded
        /// getter, so a disposed wrapper throws here.
        /// </summary>
        public LoreRevisionCommitProgressEventData Clone()
        {
            this.VerifyPropertyAccess();

            return new LoreRevisionCommitProgressEventData()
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
    /// Managed progress event holding the count taken by Clone.
    /// </summary>
    public sealed class LoreRevisionCommitProgressEventData : LoreEvent
    {
        public LoreRevisionCommitCountData Count { get; set; }

        public LoreRevisionCommitProgressEventData() : base(LoreEventTag.REVISION_COMMIT_PROGRESS) { }
    }

    /// <summary>
    /// Has the same layout as the progress record, one inline count block; only the event tag of
    /// the managed type differs.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct _LoreRevisionCommitEndEventData
    {
        private LoreRevisionCommitCountData count;

        public LoreRevisionCommitCountData Count
        {
            get { return this.count; }
        }
    }

    /// <summary>
    /// Wrapper for the commit-end record, built and guarded the same way as the progress wrapper.
    /// </summary>
    public sealed class LoreRevisionCommitEndEventDataFFI : IDisposable
    {
        private unsafe _LoreRevisionCommitEndEventData* loreEvent;
        private Boolean disposed = false;

        private unsafe LoreRevisionCommitEndEventDataFFI(_LoreRevisionCommitEndEventData* input)
        {
            this.loreEvent = input;
        }

        internal unsafe static LoreRevisionCommitEndEventDataFFI From(_LoreRevisionCommitEndEventData* input)
        {
            return new LoreRevisionCommitEndEventDataFFI(input);
        }

        private unsafe void VerifyPropertyAccess()
        {
            if (this.disposed || this.loreEvent == null)
                throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }

        public unsafe LoreRevisionCommitCountData Count
        {
            get
            {
                this.VerifyPropertyAccess();

                return this.loreEvent->Count;
            }
        }

        /// <summary>
        /// Runs the guard, then copies Count into a commit-end event tagged REVISION_COMMIT_END.
        /// </summary>
        public LoreRevisionCommitEndEventData Clone()
        {
            this.VerifyPropertyAccess();

            return new LoreRevisionCommitEndEventData()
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
    /// Managed commit-end event; Count keeps the value Clone copied in.
    /// </summary>
    public sealed class LoreRevisionCommitEndEventData : LoreEvent
    {
        public LoreRevisionCommitCountData Count { get; set; }

        public LoreRevisionCommitEndEventData() : base(LoreEventTag.REVISION_COMMIT_END) { }
    }

    /// <summary>
    /// Native record describing a committed revision; its identifiers and hashes are stored inline,
    /// in this order, between and after the 64-bit revision number.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct _LoreRevisionCommitRevisionEventData
    {
        private LoreRepositoryId repository;
        private LoreBranchId branch;
        private LoreHash revision;
        /// <summary>
        /// Sits between two inline hash fields, so its offset depends on the sizes of
        /// LoreRepositoryId, LoreBranchId and LoreHash.
        /// </summary>
        private ulong revision_number;
        private LoreHash parent;
        private LoreHash parent_other;

        public LoreRepositoryId Repository => repository;
        public LoreBranchId Branch => branch;
        public LoreHash Revision => revision;
        public ulong RevisionNumber => revision_number;
        public LoreHash Parent => parent;
        public LoreHash ParentOther => parent_other;
    }

    /// <summary>
    /// Wrapper for commit-revision events; identifier and hash getters return the native-shaped
    /// values, and Clone turns them into byte arrays.
    /// </summary>
    public sealed class LoreRevisionCommitRevisionEventDataFFI : IDisposable
    {
        private unsafe _LoreRevisionCommitRevisionEventData* loreEvent;
        private Boolean disposed = false;

        private unsafe LoreRevisionCommitRevisionEventDataFFI(_LoreRevisionCommitRevisionEventData* input)
        {
            this.loreEvent = input;
        }

        internal unsafe static LoreRevisionCommitRevisionEventDataFFI From(_LoreRevisionCommitRevisionEventData* input)
        {
            return new LoreRevisionCommitRevisionEventDataFFI(input);
        }

        private unsafe void VerifyPropertyAccess()
        {
            if (this.disposed || this.loreEvent == null)
                throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }

        public unsafe LoreRepositoryId Repository
        {
            get
            {
                this.VerifyPropertyAccess();

                return this.loreEvent->Repository;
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

        public unsafe ulong RevisionNumber
        {
            get
            {
                this.VerifyPropertyAccess();

                return this.loreEvent->RevisionNumber;
            }
        }

        public unsafe LoreHash Parent
        {
            get
            {
                this.VerifyPropertyAccess();

                return this.loreEvent->Parent;
            }
        }

        public unsafe LoreHash ParentOther
        {
            get
            {
                this.VerifyPropertyAccess();

                return this.loreEvent->ParentOther;
            }
        }

        /// <summary>
        /// Each identifier and hash goes into the managed event through its Data member, while
        /// RevisionNumber is assigned directly.
        /// </summary>
        public LoreRevisionCommitRevisionEventData Clone()
        {
            this.VerifyPropertyAccess();

            return new LoreRevisionCommitRevisionEventData()
            {
                Repository = this.Repository.Data,
                Branch = this.Branch.Data,
                Revision = this.Revision.Data,
                RevisionNumber = this.RevisionNumber,
                Parent = this.Parent.Data,
                ParentOther = this.ParentOther.Data,
            };
        }

        public void Dispose()
        {
            this.disposed = true;
        }
    }

    /// <summary>
    /// Managed commit-revision event storing identifiers and hashes as byte arrays; each starts as
    /// an empty array, so an unset field is empty rather than null.
    /// </summary>
    public sealed class LoreRevisionCommitRevisionEventData : LoreEvent
    {
        public ulong RevisionNumber { get; set; }
        public Byte[] Repository { get; set; } = Array.Empty<Byte>();
        public Byte[] Branch { get; set; } = Array.Empty<Byte>();
        public Byte[] Revision { get; set; } = Array.Empty<Byte>();
        public Byte[] Parent { get; set; } = Array.Empty<Byte>();
        public Byte[] ParentOther { get; set; } = Array.Empty<Byte>();

        public LoreRevisionCommitRevisionEventData() : base(LoreEventTag.REVISION_COMMIT_REVISION) { }
    }

    /// <summary>
    /// Native record for revision info, where parent hashes come as a LoreHashArray rather than as
    /// fixed hash fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct _LoreRevisionInfoEventData
    {
        private LoreRepositoryId repository;
        private LoreHash revision;
        private ulong revision_number;
        /// <summary>
        /// Holds the parents in native form; it is converted only when the Parent property is read.
        /// </summary>
        private LoreHashArray parent;

        public LoreRepositoryId Repository => repository;
        public LoreHash Revision => revision;
        public ulong RevisionNumber => revision_number;
        /// <summary>
        /// Calls LoreHashArray.ToNative on every read, so repeated reads repeat the conversion
        /// instead of using a cached array.
        /// </summary>
        public Byte[][] Parent => LoreHashArray.ToNative(parent);
    }

    /// <summary>
    /// Wrapper for revision-info events; its Parent getter runs the array conversion through the
    /// pointer.
    /// </summary>
    public sealed class LoreRevisionInfoEventDataFFI : IDisposable
    {
        private unsafe _LoreRevisionInfoEventData* loreEvent;
        private Boolean disposed = false;

        private unsafe LoreRevisionInfoEventDataFFI(_LoreRevisionInfoEventData* input)
        {
            this.loreEvent = input;
        }

        internal unsafe static LoreRevisionInfoEventDataFFI From(_LoreRevisionInfoEventData* input)
        {
            return new LoreRevisionInfoEventDataFFI(input);
        }

        private unsafe void VerifyPropertyAccess()
        {
            if (this.disposed || this.loreEvent == null)
                throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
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

        public unsafe ulong RevisionNumber
        {
            get
            {
                this.VerifyPropertyAccess();

                return this.loreEvent->RevisionNumber;
            }
        }

        /// <summary>
        /// Each access runs the guard and then the struct's conversion, so it costs one conversion
        /// per read.
        /// </summary>
        public unsafe Byte[][] Parent
        {
            get
            {
                this.VerifyPropertyAccess();

                return this.loreEvent->Parent;
            }
        }

        /// <summary>
        /// Reads Parent once and stores that converted array; Repository and Revision go in through
        /// their Data members.
        /// </summary>
        public LoreRevisionInfoEventData Clone()
        {
            this.VerifyPropertyAccess();

            return new LoreRevisionInfoEventData()
            {
                Repository = this.Repository.Data,
                Revision = this.Revision.Data,
                RevisionNumber = this.RevisionNumber,
                Parent = this.Parent,
            };
        }

        public void Dispose()
        {
            this.disposed = true;
        }
    }

    /// <summary>
    /// Managed revision-info event; Parent starts as an empty outer array, so a revision with no
    /// parents can be handled like one with none set.
    /// </summary>
    public sealed class LoreRevisionInfoEventData : LoreEvent
    {
        public ulong RevisionNumber { get; set; }
        public Byte[] Repository { get; set; } = Array.Empty<Byte>();
        public Byte[] Revision { get; set; } = Array.Empty<Byte>();
        public Byte[][] Parent { get; set; } = Array.Empty<Byte[]>();

        public LoreRevisionInfoEventData() : base(LoreEventTag.REVISION_INFO) { }
    }

    /// <summary>
    /// Native record for one changed path in a revision: path, size, action and three one-byte
    /// flags.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct _LoreRevisionInfoDeltaEventData
    {
        /// <summary>
        /// Native string form; Path turns it into a .NET string on each read.
        /// </summary>
        private LoreString path;
        private ulong size;
        private LoreFileAction action;
        /// <summary>
        /// The three flags are single bytes so their layout matches the native side; each reads as
        /// true when nonzero.
        /// </summary>
        private byte flag_modify;
        private byte flag_merged;
        private byte flag_file;

        /// <summary>
        /// Runs LoreString.ToNative on each read rather than caching, so the native string must
        /// still be valid whenever Path is read.
        /// </summary>
        public String Path => LoreString.ToNative(path);
        public ulong Size => size;
        public LoreFileAction Action => action;
        public Boolean FlagModify => Convert.ToBoolean(flag_modify);
        public Boolean FlagMerged => Convert.ToBoolean(flag_merged);
        public Boolean FlagFile => Convert.ToBoolean(flag_file);
    }

    /// <summary>
    /// Wrapper for delta events, following the same guard, Clone and Dispose pattern as the other
    /// wrappers here.
    /// </summary>
    public sealed class LoreRevisionInfoDeltaEventDataFFI : IDisposable
    {
        private unsafe _LoreRevisionInfoDeltaEventData* loreEvent;
        private Boolean disposed = false;

        private unsafe LoreRevisionInfoDeltaEventDataFFI(_LoreRevisionInfoDeltaEventData* input)
        {
            this.loreEvent = input;
        }

        internal unsafe static LoreRevisionInfoDeltaEventDataFFI From(_LoreRevisionInfoDeltaEventData* input)
        {
            return new LoreRevisionInfoDeltaEventDataFFI(input);
        }

        private unsafe void VerifyPropertyAccess()
        {
            if (this.disposed || this.loreEvent == null)
                throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }

        /// <summary>
        /// Reading Path calls the string conversion through the pointer, so it fails with
        /// ObjectDisposedException once disposed instead of reading released memory.
        /// </summary>
        public unsafe String Path
        {
            get
            {
                this.VerifyPropertyAccess();

                return this.loreEvent->Path;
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

        public unsafe LoreFileAction Action
        {
            get
            {
                this.VerifyPropertyAccess();

                return this.loreEvent->Action;
            }
        }

        public unsafe Boolean FlagModify
        {
            get
            {
                this.VerifyPropertyAccess();

                return this.loreEvent->FlagModify;
            }
        }

        public unsafe Boolean FlagMerged
        {
            get
            {
                this.VerifyPropertyAccess();

                return this.loreEvent->FlagMerged;
            }
        }

        public unsafe Boolean FlagFile
        {
            get
            {
                this.VerifyPropertyAccess();

                return this.loreEvent->FlagFile;
            }
        }

        /// <summary>
        /// Copies the converted path and the plain fields into a managed delta event that no longer
        /// depends on native memory.
        /// </summary>
        public LoreRevisionInfoDeltaEventData Clone()
        {
            this.VerifyPropertyAccess();

            return new LoreRevisionInfoDeltaEventData()
            {
                Path = this.Path,
                Size = this.Size,
                Action = this.Action,
                FlagModify = this.FlagModify,
                FlagMerged = this.FlagMerged,
                FlagFile = this.FlagFile,
            };
        }

        public void Dispose()
        {
            this.disposed = true;
        }
    }

    /// <summary>
    /// Managed delta event; Path starts as an empty string rather than null.
    /// </summary>
    public sealed class LoreRevisionInfoDeltaEventData : LoreEvent
    {
        public String Path { get; set; } = string.Empty;
        public ulong Size { get; set; }
        public LoreFileAction Action { get; set; }
        public Boolean FlagModify { get; set; }
        public Boolean FlagMerged { get; set; }
        public Boolean FlagFile { get; set; }

        public LoreRevisionInfoDeltaEventData() : base(LoreEventTag.REVISION_INFO_DELTA) { }
    }

    /// <summary>
    /// Native record for a file in a revision diff, with old and new file-or-not bytes and an
    /// inline address for each side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct _LoreRevisionDiffFileEventData
    {
        private LoreString path;
        private LoreFileAction action;
        private byte old_is_file;
        private byte new_is_file;
        /// <summary>
        /// Two LoreAddress values stored back to back, old first; swapping them would swap the
        /// sides the managed event reports.
        /// </summary>
        private LoreAddress old_address;
        private LoreAddress new_address;

        public String Path => LoreString.ToNative(path);
        public LoreFileAction Action => action;
        public Boolean OldIsFile => Convert.ToBoolean(old_is_file);
        public Boolean NewIsFile => Convert.ToBoolean(new_is_file);
        public LoreAddress OldAddress => old_address;
        public LoreAddress NewAddress => new_address;
    }

    /// <summary>
    /// Wrapper for diff-file events; the address getters return the native-shaped values, and Clone
    /// copies them through LoreAddress.Clone.
    /// </summary>
    public sealed class LoreRevisionDiffFileEventDataFFI : IDisposable
    {
        private unsafe _LoreRevisionDiffFileEventData* loreEvent;
        private Boolean disposed = false;

        private unsafe LoreRevisionDiffFileEventDataFFI(_LoreRevisionDiffFileEventData* input)
        {
            this.loreEvent = input;
        }

        internal unsafe static LoreRevisionDiffFileEventDataFFI From(_LoreRevisionDiffFileEventData* input)
        {
            return new LoreRevisionDiffFileEventDataFFI(input);
        }

        private unsafe void VerifyPropertyAccess()
        {
            if (this.disposed || this.loreEvent == null)
                throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }

        public unsafe String Path
        {
            get
            {
                this.VerifyPropertyAccess();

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

        public unsafe Boolean OldIsFile
        {
            get
            {
                this.VerifyPropertyAccess();

                return this.loreEvent->OldIsFile;
            }
        }

        public unsafe Boolean NewIsFile
        {
            get
            {
                this.VerifyPropertyAccess();

                return this.loreEvent->NewIsFile;
            }
        }

        public unsafe LoreAddress OldAddress
        {
            get
            {
                this.VerifyPropertyAccess();

                return this.loreEvent->OldAddress;
            }
        }

        public unsafe LoreAddress NewAddress
        {
            get
            {
                this.VerifyPropertyAccess();

                return this.loreEvent->NewAddress;
            }
        }

        /// <summary>
        /// Path is converted once through its getter; both addresses are copied with Clone, in the
        /// same way as the query event.
        /// </summary>
        public LoreRevisionDiffFileEventData Clone()
        {
            this.VerifyPropertyAccess();

            return new LoreRevisionDiffFileEventData()
            {
                Path = this.Path,
                Action = this.Action,
                OldIsFile = this.OldIsFile,
                NewIsFile = this.NewIsFile,
                OldAddress = this.OldAddress.Clone(),
                NewAddress = this.NewAddress.Clone(),
            };
        }

        public void Dispose()
        {
            this.disposed = true;
        }
    }

    /// <summary>
    /// Managed diff-file event; the two address properties have no initializer, unlike Path.
    /// </summary>
    public sealed class LoreRevisionDiffFileEventData : LoreEvent
    {
        public String Path { get; set; } = string.Empty;
        public LoreFileAction Action { get; set; }
        public Boolean OldIsFile { get; set; }
        public Boolean NewIsFile { get; set; }
        public LoreAddress OldAddress { get; set; }
        public LoreAddress NewAddress { get; set; }

        public LoreRevisionDiffFileEventData() : base(LoreEventTag.REVISION_DIFF_FILE) { }
    }

    /// <summary>
    /// Native record holding a single hash for a find event.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct _LoreRevisionFindEventData
    {
        private LoreHash signature;

        public LoreHash Signature => signature;
    }

    /// <summary>
    /// Wrapper for find events; Signature is returned in its native hash form.
    /// </summary>
    public sealed class LoreRevisionFindEventDataFFI : IDisposable
    {
        private unsafe _LoreRevisionFindEventData* loreEvent;
        private Boolean disposed = false;

        private unsafe LoreRevisionFindEventDataFFI(_LoreRevisionFindEventData* input)
        {
            this.loreEvent = input;
        }

        internal unsafe static LoreRevisionFindEventDataFFI From(_LoreRevisionFindEventData* input)
        {
            return new LoreRevisionFindEventDataFFI(input);
        }

        private unsafe void VerifyPropertyAccess()
        {
            if (this.disposed || this.loreEvent == null)
                throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }

        public unsafe LoreHash Signature
        {
            get
            {
                this.VerifyPropertyAccess();

                return this.loreEvent->Signature;
            }
        }

        /// <summary>
        /// Stores the signature's Data member as the managed byte array.
        /// </summary>
        public LoreRevisionFindEventData Clone()
        {
            this.VerifyPropertyAccess();

            return new LoreRevisionFindEventData()
            {
                Signature = this.Signature.Data,
            };
        }

        public void Dispose()
        {
            this.disposed = true;
        }
    }

    /// <summary>
    /// Managed find event; Signature starts empty until Clone or a caller sets it.
    /// </summary>
    public sealed class LoreRevisionFindEventData : LoreEvent
    {
        public Byte[] Signature { get; set; } = Array.Empty<Byte>();

        public LoreRevisionFindEventData() : base(LoreEventTag.REVISION_FIND) { }
    }

    /// <summary>
    /// Native record naming a repository and a branch, in that order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct _LoreRevisionHistoryEventData
    {
        private LoreRepositoryId repository;
        private LoreBranchId branch;

        public LoreRepositoryId Repository => repository;
        public LoreBranchId Branch => branch;
    }

    /// <summary>
    /// Wrapper for history events, built only through From and guarded on every read.
    /// </summary>
    public sealed class LoreRevisionHistoryEventDataFFI : IDisposable
    {
        private unsafe _LoreRevisionHistoryEventData* loreEvent;
        private Boolean disposed = false;

        private unsafe LoreRevisionHistoryEventDataFFI(_LoreRevisionHistoryEventData* input)
        {
            this.loreEvent = input;
        }

        internal unsafe static LoreRevisionHistoryEventDataFFI From(_LoreRevisionHistoryEventData* input)
        {
            return new LoreRevisionHistoryEventDataFFI(input);
        }

        private unsafe void VerifyPropertyAccess()
        {
            if (this.disposed || this.loreEvent == null)
                throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }

        public unsafe LoreRepositoryId Repository
        {
            get
            {
                this.VerifyPropertyAccess();

                return this.loreEvent->Repository;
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

        /// <summary>
        /// Takes the Data member of both identifiers into the managed history event.
        /// </summary>
        public LoreRevisionHistoryEventData Clone()
        {
            this.VerifyPropertyAccess();

            return new LoreRevisionHistoryEventData()
            {
                Repository = this.Repository.Data,
                Branch = this.Branch.Data,
            };
        }

        public void Dispose()
        {
            this.disposed = true;
        }
    }

    /// <summary>
    /// Managed history event with both identifiers as byte arrays that start empty.
    /// </summary>
    public sealed class LoreRevisionHistoryEventData : LoreEvent
    {
        public Byte[] Repository { get; set; } = Array.Empty<Byte>();
        public Byte[] Branch { get; set; } = Array.Empty<Byte>();

        public LoreRevisionHistoryEventData() : base(LoreEventTag.REVISION_HISTORY) { }
    }

    /// <summary>
    /// Native record for one history entry: revision hash, number and a parent hash array.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct _LoreRevisionHistoryEntryEventData
    {
        private LoreHash revision;
        private ulong revision_number;
        private LoreHashArray parent;

        public LoreHash Revision => revision;
        public ulong RevisionNumber => revision_number;
        /// <summary>
        /// Converts the parent array on every read, like the revision-info record.
        /// </summary>
        public Byte[][] Parent => LoreHashArray.ToNative(parent);
    }

    /// <summary>
    /// Wrapper for history-entry events; its Parent getter runs the conversion through the pointer
    /// each time.
    /// </summary>
    public sealed class LoreRevisionHistoryEntryEventDataFFI : IDisposable
    {
        private unsafe _LoreRevisionHistoryEntryEventData* loreEvent;
        private Boolean disposed = false;

        private unsafe LoreRevisionHistoryEntryEventDataFFI(_LoreRevisionHistoryEntryEventData* input)
        {
            this.loreEvent = input;
        }

        internal unsafe static LoreRevisionHistoryEntryEventDataFFI From(_LoreRevisionHistoryEntryEventData* input)
        {
            return new LoreRevisionHistoryEntryEventDataFFI(input);
        }

        private unsafe void VerifyPropertyAccess()
        {
            if (this.disposed || this.loreEvent == null)
                throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
        }

        public unsafe LoreHash Revision
        {
            get
            {
                this.VerifyPropertyAccess();

                return this.loreEvent->Revision;
            }
        }

        public unsafe ulong RevisionNumber
        {
            get
            {
                this.VerifyPropertyAccess();

                return this.loreEvent->RevisionNumber;
            }
        }

        public unsafe Byte[][] Parent
        {
            get
            {
                this.VerifyPropertyAccess();

                return this.loreEvent->Parent;
            }
        }

        /// <summary>
        /// Converts Parent once and stores the result; Revision goes in through its Data member.
        /// </summary>
        public LoreRevisionHistoryEntryEventData Clone()
        {
            this.VerifyPropertyAccess();

            return new LoreRevisionHistoryEntryEventData()
            {
                Revision = this.Revision.Data,
                RevisionNumber = this.RevisionNumber,
                Parent = this.Parent,
            };
        }

        public void Dispose()
        {
            this.disposed = true;
        }
    }

    /// <summary>
    /// Managed history-entry event; Parent defaults to an empty outer array.
    /// </summary>
    public sealed class LoreRevisionHistoryEntryEventData : LoreEvent
    {
        public ulong RevisionNumber { get; set; }
        public Byte[] Revision { get; set; } = Array.Empty<Byte>();
        public Byte[][] Parent { get; set; } = Array.Empty<Byte[]>();

        public LoreRevisionHistoryEntryEventData() : base(LoreEventTag.REVISION_HISTORY_ENTRY) { }
    }

    /// <summary>
    /// Native record starting a file restore, holding one count.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct _LoreRevisionRestoreFileBeginEventData
    {
        /// <summary>
        /// nuint matches the platform pointer size, so it is 4 bytes in 32-bit processes and 8 in
        /// 64-bit ones, matching a native size_t.
        /// </summary>
        private nuint count;

        public nuint Count
        {
            get { return this.count; }
        }
    }

    /// <summary>
    /// Wrapper for restore-begin events, same guard and copy pattern as the other wrappers here.
    /// </summary>
    public sealed class LoreRevisionRestoreFileBeginEventDataFFI : IDisposable
    {
        private unsafe _LoreRevisionRestoreFileBeginEventData* loreEvent;
        private Boolean disposed = false;

        private unsafe LoreRevisionRestoreFileBeginEventDataFFI(_LoreRevisionRestoreFileBeginEventData* input)
        {
            this.loreEvent = input;
        }

        internal unsafe static LoreRevisionRestoreFileBeginEventDataFFI From(_LoreRevisionRestoreFileBeginEventData* input)
        {
            return new LoreRevisionRestoreFileBeginEventDataFFI(input);
        }

        private unsafe void VerifyPropertyAccess()
        {
            if (this.disposed || this.loreEvent == null)
                throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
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
        /// Copies the native-sized count unchanged into the managed event.
        /// </summary>
        public LoreRevisionRestoreFileBeginEventData Clone()
        {
            this.VerifyPropertyAccess();

            return new LoreRevisionRestoreFileBeginEventData()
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
    /// Managed restore-begin event; Count keeps the pointer-sized type so no value is truncated.
    /// </summary>
    public sealed class LoreRevisionRestoreFileBeginEventData : LoreEvent
    {
        public nuint Count { get; set; }

        public LoreRevisionRestoreFileBeginEventData() : base(LoreEventTag.REVISION_RESTORE_FILE_BEGIN) { }
    }

    /// <summary>
    /// Native record for one restored path, holding the path, action, size and three one-byte kind
    /// flags.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct _LoreRevisionRestoreFileEventData
    {
        private LoreString path;
        /// <summary>
        /// The action field lies between the string and the 64-bit size, so the native layout must
        /// match this order.
        /// </summary>
        private LoreFileAction action;
        private ulong size;
        private byte is_file;
        private byte is_directory;
        private byte is_module;

        /// <summary>
        /// Converts the native string on every read, so it is valid only while the native record
        /// is.
        /// </summary>
        public String Path => LoreString.ToNative(path);
        public LoreFileAction Action => action;
        public ulong Size => size;
        /// <summary>
        /// The three kind flags are separate bytes that each read as true when nonzero, so this
        /// code alone does not stop more than one from being true.
        /// </summary>
        public Boolean IsFile => Convert.ToBoolean(is_file);
        public Boolean IsDirectory => Convert.ToBoolean(is_directory);
        public Boolean IsModule => Convert.ToBoolean(is_module);
    }
}
