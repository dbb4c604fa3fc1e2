/*
 * Reports a file's status: path, context, source and local hashes and sizes, a filtered size, mode
 * bits, whether it is a file or a folder, and four local-change flags. The sequential struct
 * stores the booleans as bytes and exposes them as bool through Convert.ToBoolean. A wrapper
 * created by From guards each read with a check that Dispose has not run and the pointer is
 * nonzero, then forwards to the struct. Clone reads all fourteen values once into a FILE_INFO
 * record, turning Context, Hash and LocalHash into byte arrays through Data.
 */
namespace LoreVcs.Types.Events
{
    using System;
    using System.Runtime.InteropServices;
    using LoreVcs.Types.Enums;

    /// <summary>
    /// Field order and widths set the memory layout: six one-byte flags sit between the hash and
    /// the short mode, so widening any of them moves mode and every field after it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct _LoreFileInfoEventData
    {
        /** Path */
        private LoreString path;
        /** Context hash */
        private LoreContext context;
        /** File hash */
        private LoreHash hash;
        /** True if a file */
        private byte is_file;
        /** True if a folder */
        private byte is_dir;
        /** Flag indicating that file is modified locally from source */
        private byte flag_modified;
        /** Flag indicating that file is deleted locally since source */
        private byte flag_deleted;
        /** Flag indicating that file is added locally to the source */
        private byte flag_added;
        /** Flag indicating unresolved file conflict */
        private byte flag_conflict;
        /** File mode bits */
        private short mode;
        /** File size */
        private ulong size;
        /** Local file size */
        private ulong local_size;
        /** Local file hash */
        private LoreHash local_hash;
        /** File size with filter applied */
        private ulong filter_size;

        public string Path => LoreString.ToNative(this.path);
        public LoreContext Context => this.context;
        public LoreHash Hash => this.hash;
        /// <summary>
        /// Any nonzero byte reads as true, for example 1 or 255; only 0 reads as false. The same
        /// rule applies to every flag below.
        /// </summary>
        public bool IsFile => Convert.ToBoolean(is_file);
        public bool IsDir => Convert.ToBoolean(is_dir);
        public bool FlagModified => Convert.ToBoolean(flag_modified);
        public bool FlagDeleted => Convert.ToBoolean(flag_deleted);
        public bool FlagAdded => Convert.ToBoolean(flag_added);
        public bool FlagConflict => Convert.ToBoolean(flag_conflict);
        /// <summary>
        /// Mode is kept as the signed short it is stored as; its bits are not split or interpreted
        /// here.
        /// </summary>
        public short Mode => this.mode;
        public ulong Size => this.size;
        /// <summary>
        /// LocalSize and LocalHash are separate fields beside Size and Hash; nothing here compares
        /// them or derives one from the other.
        /// </summary>
        public ulong LocalSize => this.local_size;
        public LoreHash LocalHash => this.local_hash;
        public ulong FilterSize => this.filter_size;
    }

    public sealed unsafe class LoreFileInfoEventDataFFI : IDisposable
    {
        private _LoreFileInfoEventData* loreEvent;
        private bool disposed;

        private LoreFileInfoEventDataFFI(_LoreFileInfoEventData* input)
        {
            this.loreEvent = input;
        }

        internal static LoreFileInfoEventDataFFI From(_LoreFileInfoEventData* input)
        {
            return new LoreFileInfoEventDataFFI(input);
        }
        /// <summary>
        /// Throws ObjectDisposedException once Dispose has run or when the pointer is zero; all
        /// fourteen getters and Clone call it first.
        /// </summary>
        private void VerifyPropertyAccess()
        {
            if (this.disposed || (nint)this.loreEvent == 0)
            {
                throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
            }
        }
        public string Path
        {
            get
            {
                VerifyPropertyAccess();
                return (*loreEvent).Path;
            }
        }
        public LoreContext Context
        {
            get
            {
                VerifyPropertyAccess();
                return (*loreEvent).Context;
            }
        }
        public LoreHash Hash
        {
            get
            {
                VerifyPropertyAccess();
                return (*loreEvent).Hash;
            }
        }
        public bool IsFile
        {
            get
            {
                VerifyPropertyAccess();
                return (*loreEvent).IsFile;
            }
        }
        public bool IsDir
        {
            get
            {
                VerifyPropertyAccess();
                return (*loreEvent).IsDir;
            }
        }
        public bool FlagModified
        {
            get
            {
                VerifyPropertyAccess();
                return (*loreEvent).FlagModified;
            }
        }
        public bool FlagDeleted
        {
            get
            {
                VerifyPropertyAccess();
                return (*loreEvent).FlagDeleted;
            }
        }
        public bool FlagAdded
        {
            get
            {
                VerifyPropertyAccess();
                return (*loreEvent).FlagAdded;
            }
        }
        public bool FlagConflict
        {
            get
            {
                VerifyPropertyAccess();
                return (*loreEvent).FlagConflict;
            }
        }
        public short Mode
        {
            get
            {
                VerifyPropertyAccess();
                return (*loreEvent).Mode;
            }
        }
        public ulong Size
        {
            get
            {
                VerifyPropertyAccess();
                return (*loreEvent).Size;
            }
        }
        public ulong LocalSize
        {
            get
            {
                VerifyPropertyAccess();
                return (*loreEvent).LocalSize;
            }
        }
        public LoreHash LocalHash
        {
            get
            {
                VerifyPropertyAccess();
                return (*loreEvent).LocalHash;
            }
        }
        public ulong FilterSize
        {
            get
            {
                VerifyPropertyAccess();
                return (*loreEvent).FilterSize;
            }
        }

        /// <summary>
        /// Checks once up front, and each property it reads checks again; the result holds strings,
        /// numbers, flags and byte arrays, with no pointer back into the struct.
        /// </summary>
        public LoreFileInfoEventData Clone()
        {
            this.VerifyPropertyAccess();
            return new LoreFileInfoEventData
            {
                Path = this.Path,
                Context = this.Context.Data,
                Hash = this.Hash.Data,
                IsFile = this.IsFile,
                IsDir = this.IsDir,
                FlagModified = this.FlagModified,
                FlagDeleted = this.FlagDeleted,
                FlagAdded = this.FlagAdded,
                FlagConflict = this.FlagConflict,
                Mode = this.Mode,
                Size = this.Size,
                LocalSize = this.LocalSize,
                LocalHash = this.LocalHash.Data,
                FilterSize = this.FilterSize,
            };
        }

        /// <summary>
        /// Marks the wrapper disposed so later reads, including Clone, throw; the struct memory is
        /// not touched.
        /// </summary>
        public void Dispose()
        {
            this.disposed = true;
        }
    }

    /// <summary>
    /// Plain settable properties with no pointer, so the record stays usable after the wrapper is
    /// disposed.
    /// </summary>
    public sealed class LoreFileInfoEventData : LoreEvent
    {
        public bool IsFile { get; set; }
        public bool IsDir { get; set; }
        public bool FlagModified { get; set; }
        public bool FlagDeleted { get; set; }
        public bool FlagAdded { get; set; }
        public bool FlagConflict { get; set; }
        public short Mode { get; set; }
        public ulong Size { get; set; }
        public ulong LocalSize { get; set; }
        public ulong FilterSize { get; set; }

        public string Path { get; set; } = string.Empty;

        /// <summary>
        /// The three byte-array properties default to empty arrays, so none is null on a fresh
        /// record.
        /// </summary>
        public byte[] Context { get; set; } = [];
        public byte[] Hash { get; set; } = [];
        public byte[] LocalHash { get; set; } = [];

        public LoreFileInfoEventData()
            : base(LoreEventTag.FILE_INFO)
        {
        }
    }
}
