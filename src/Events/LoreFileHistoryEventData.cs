/*
 * Reports one entry of a file's history: path, repository id, revision hash and number, parent
 * revision hashes, content address, size and action. The sequential struct is read through a
 * wrapper that checks, before every read, that Dispose has not run and the pointer is nonzero.
 * Clone reads each value once through those getters into a FILE_HISTORY record. It uses Data for
 * the repository id and the revision, Address.Clone() for the address, and the byte[][] that
 * Parent already returns.
 */
namespace LoreVcs.Types.Events
{
    using System;
    using System.Runtime.InteropServices;
    using LoreVcs.Types.Enums;

    /// <summary>
    /// The eight fields are read in declaration order from the event memory, so inserting, removing
    /// or reordering one changes the offset of every field after it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct _LoreFileHistoryEventData
    {
        /** Path */
        private LoreString path;
        /** Graph repository identifier */
        private LoreRepositoryId repository;
        /** Revision hash */
        private LoreHash revision;
        /** Revision number */
        private ulong revision_number;
        /** Parent revisions */
        private LoreHashArray parent;
        /** File fragment content address */
        private LoreAddress address;
        /** File size */
        private ulong size;
        /** Graph action */
        private LoreFileAction action;

        public string Path => LoreString.ToNative(this.path);
        public LoreRepositoryId Repository => this.repository;
        public LoreHash Revision => this.revision;
        public ulong RevisionNumber => this.revision_number;
        /// <summary>
        /// Each read calls LoreHashArray.ToNative again, so reading Parent twice does the
        /// conversion twice.
        /// </summary>
        public byte[][] Parent => LoreHashArray.ToNative(this.parent);
        public LoreAddress Address => this.address;
        public ulong Size => this.size;
        public LoreFileAction Action => this.action;
    }

    public sealed unsafe class LoreFileHistoryEventDataFFI : IDisposable
    {
        private _LoreFileHistoryEventData* loreEvent;
        private bool disposed;

        private LoreFileHistoryEventDataFFI(_LoreFileHistoryEventData* input)
        {
            this.loreEvent = input;
        }

        internal static LoreFileHistoryEventDataFFI From(_LoreFileHistoryEventData* input)
        {
            return new LoreFileHistoryEventDataFFI(input);
        }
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
        public LoreRepositoryId Repository
        {
            get
            {
                VerifyPropertyAccess();
                return (*loreEvent).Repository;
            }
        }
        public LoreHash Revision
        {
            get
            {
                VerifyPropertyAccess();
                return (*loreEvent).Revision;
            }
        }
        public ulong RevisionNumber
        {
            get
            {
                VerifyPropertyAccess();
                return (*loreEvent).RevisionNumber;
            }
        }
        /// <summary>
        /// Forwards the struct's converted array; unlike Revision, Clone needs no further Data step
        /// for it.
        /// </summary>
        public byte[][] Parent
        {
            get
            {
                VerifyPropertyAccess();
                return (*loreEvent).Parent;
            }
        }
        public LoreAddress Address
        {
            get
            {
                VerifyPropertyAccess();
                return (*loreEvent).Address;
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
        public LoreFileAction Action
        {
            get
            {
                VerifyPropertyAccess();
                return (*loreEvent).Action;
            }
        }

        /// <summary>
        /// Keeps values in three ways: Data for the hash-typed fields, Clone for the address, and
        /// direct assignment for Parent, the path, the numbers and the action.
        /// </summary>
        public LoreFileHistoryEventData Clone()
        {
            this.VerifyPropertyAccess();
            return new LoreFileHistoryEventData
            {
                Path = this.Path,
                Repository = this.Repository.Data,
                Revision = this.Revision.Data,
                RevisionNumber = this.RevisionNumber,
                Parent = this.Parent,
                Address = this.Address.Clone(),
                Size = this.Size,
                Action = this.Action,
            };
        }

        public void Dispose()
        {
            this.disposed = true;
        }
    }

    public sealed class LoreFileHistoryEventData : LoreEvent
    {
        public ulong RevisionNumber { get; set; }
        /// <summary>
        /// Address has no initializer, unlike the array and string properties below, so a record
        /// built without Clone keeps the type's default address.
        /// </summary>
        public LoreAddress Address { get; set; }
        public ulong Size { get; set; }
        public LoreFileAction Action { get; set; }

        public string Path { get; set; } = string.Empty;

        public byte[] Repository { get; set; } = [];
        public byte[] Revision { get; set; } = [];
        /// <summary>
        /// Defaults to an empty outer array, so a record with no parents set reads as having zero
        /// entries.
        /// </summary>
        public byte[][] Parent { get; set; } = [];

        public LoreFileHistoryEventData()
            : base(LoreEventTag.FILE_HISTORY)
        {
        }
    }
}
