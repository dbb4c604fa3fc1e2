/*
 * Carries the old and new local revision hashes and the new revision number reported during a
 * push, as a native-layout struct, a checked pointer wrapper and a managed record. From wraps a
 * struct pointer. Each wrapper getter first verifies that the wrapper is undisposed and the
 * pointer nonzero, then reads the struct. Clone turns the hashes into byte arrays through Data and
 * returns a record tagged BRANCH_PUSH_REVISION_PUSH_UPDATE that holds no pointer.
 */
namespace LoreVcs.Types.Events
{
    using System;
    using System.Runtime.InteropServices;
    using LoreVcs.Types.Enums;

    /// <summary>
    /// The fields stay in declaration order, with the two hashes before the ulong; changing that
    /// order changes what each getter reads from the same memory.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct _LoreBranchPushRevisionPushUpdateEventData
    {
        /** local revision hash (old) */
        private LoreHash old_revision;
        /** local revision hash (new) */
        private LoreHash new_revision;
        /** local revision number */
        private ulong new_revision_number;

        public LoreHash OldRevision => this.old_revision;
        public LoreHash NewRevision => this.new_revision;
        public ulong NewRevisionNumber => this.new_revision_number;
    }

    public sealed unsafe class LoreBranchPushRevisionPushUpdateEventDataFFI : IDisposable
    {
        private _LoreBranchPushRevisionPushUpdateEventData* loreEvent;
        private bool disposed;

        private LoreBranchPushRevisionPushUpdateEventDataFFI(_LoreBranchPushRevisionPushUpdateEventData* input)
        {
            this.loreEvent = input;
        }

        /// <summary>
        /// The constructor is private, so this internal factory is the only way to get a wrapper,
        /// and only code in this assembly can call it.
        /// </summary>
        internal static LoreBranchPushRevisionPushUpdateEventDataFFI From(_LoreBranchPushRevisionPushUpdateEventData* input)
        {
            return new LoreBranchPushRevisionPushUpdateEventDataFFI(input);
        }
        private void VerifyPropertyAccess()
        {
            if (this.disposed || (nint)this.loreEvent == 0)
            {
                throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
            }
        }
        public LoreHash OldRevision
        {
            get
            {
                VerifyPropertyAccess();
                return (*loreEvent).OldRevision;
            }
        }
        public LoreHash NewRevision
        {
            get
            {
                VerifyPropertyAccess();
                return (*loreEvent).NewRevision;
            }
        }
        public ulong NewRevisionNumber
        {
            get
            {
                VerifyPropertyAccess();
                return (*loreEvent).NewRevisionNumber;
            }
        }

        public LoreBranchPushRevisionPushUpdateEventData Clone()
        {
            this.VerifyPropertyAccess();
            return new LoreBranchPushRevisionPushUpdateEventData
            {
                OldRevision = this.OldRevision.Data,
                NewRevision = this.NewRevision.Data,
                NewRevisionNumber = this.NewRevisionNumber,
            };
        }

        /// <summary>
        /// Setting the flag makes every later getter and Clone throw; the struct pointer is kept
        /// but no longer read.
        /// </summary>
        public void Dispose()
        {
            this.disposed = true;
        }
    }

    public sealed class LoreBranchPushRevisionPushUpdateEventData : LoreEvent
    {
        public ulong NewRevisionNumber { get; set; }

        public byte[] OldRevision { get; set; } = [];
        public byte[] NewRevision { get; set; } = [];

        public LoreBranchPushRevisionPushUpdateEventData()
            : base(LoreEventTag.BRANCH_PUSH_REVISION_PUSH_UPDATE)
        {
        }
    }
}
