/*
 * Holds the data for the end of a revision push in two forms: a sequential struct that a pointer
 * wrapper reads, and a managed record that outlasts the wrapper. From wraps a struct pointer. Each
 * wrapper getter first checks that Dispose has not run and that the pointer is nonzero, then
 * forwards to the struct. Clone works only before Dispose; it pulls every value through those
 * checked getters into a new record tagged BRANCH_PUSH_REVISION_PUSH_END.
 */
namespace LoreVcs.Types.Events
{
    using System;
    using System.Runtime.InteropServices;
    using LoreVcs.Types.Enums;

    /// <summary>
    /// Sequential layout places the fields in declaration order, so their order and types decide
    /// how the pointed-to memory is read; moving or retyping one field shifts every field after it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct _LoreBranchPushRevisionPushEndEventData
    {
        /** remote revision hash (old) */
        private LoreHash old_remote_revision;
        /** remote revision hash (new) */
        private LoreHash new_remote_revision;
        /** remote revision number */
        private ulong new_remote_revision_number;
        /** message */
        private LoreString message;
        /** true if the push resulted in a fast-forward merge */
        private byte fast_forward_merged;

        public LoreHash OldRemoteRevision => this.old_remote_revision;
        public LoreHash NewRemoteRevision => this.new_remote_revision;
        public ulong NewRemoteRevisionNumber => this.new_remote_revision_number;
        public string Message => LoreString.ToNative(this.message);
        /// <summary>
        /// The flag arrives as a byte; Convert.ToBoolean maps 0 to false and any nonzero value, for
        /// example 1 or 255, to true.
        /// </summary>
        public bool FastForwardMerged => Convert.ToBoolean(fast_forward_merged);
    }

    public sealed unsafe class LoreBranchPushRevisionPushEndEventDataFFI : IDisposable
    {
        private _LoreBranchPushRevisionPushEndEventData* loreEvent;
        /// <summary>
        /// Only Dispose sets this flag and nothing clears it, so a disposed wrapper stays unusable.
        /// </summary>
        private bool disposed;

        private LoreBranchPushRevisionPushEndEventDataFFI(_LoreBranchPushRevisionPushEndEventData* input)
        {
            this.loreEvent = input;
        }

        internal static LoreBranchPushRevisionPushEndEventDataFFI From(_LoreBranchPushRevisionPushEndEventData* input)
        {
            return new LoreBranchPushRevisionPushEndEventDataFFI(input);
        }
        /// <summary>
        /// Guards every getter and Clone: it throws ObjectDisposedException if Dispose has run or
        /// the pointer is zero, so nothing dereferences the pointer in either case.
        /// </summary>
        private void VerifyPropertyAccess()
        {
            if (this.disposed || (nint)this.loreEvent == 0)
            {
                throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
            }
        }
        public LoreHash OldRemoteRevision
        {
            get
            {
                VerifyPropertyAccess();
                return (*loreEvent).OldRemoteRevision;
            }
        }
        public LoreHash NewRemoteRevision
        {
            get
            {
                VerifyPropertyAccess();
                return (*loreEvent).NewRemoteRevision;
            }
        }
        public ulong NewRemoteRevisionNumber
        {
            get
            {
                VerifyPropertyAccess();
                return (*loreEvent).NewRemoteRevisionNumber;
            }
        }
        public string Message
        {
            get
            {
                VerifyPropertyAccess();
                return (*loreEvent).Message;
            }
        }
        public bool FastForwardMerged
        {
            get
            {
                VerifyPropertyAccess();
                return (*loreEvent).FastForwardMerged;
            }
        }

        /// <summary>
        /// The hashes are stored through their Data property as byte arrays, and Message is stored
        /// as the decoded string, so the result holds no pointer into the event struct.
        /// </summary>
        public LoreBranchPushRevisionPushEndEventData Clone()
        {
            this.VerifyPropertyAccess();
            return new LoreBranchPushRevisionPushEndEventData
            {
                OldRemoteRevision = this.OldRemoteRevision.Data,
                NewRemoteRevision = this.NewRemoteRevision.Data,
                NewRemoteRevisionNumber = this.NewRemoteRevisionNumber,
                Message = this.Message,
                FastForwardMerged = this.FastForwardMerged,
            };
        }

        /// <summary>
        /// Only marks the wrapper as disposed; the pointer field is left as is and nothing is freed
        /// here.
        /// </summary>
        public void Dispose()
        {
            this.disposed = true;
        }
    }

    public sealed class LoreBranchPushRevisionPushEndEventData : LoreEvent
    {
        public ulong NewRemoteRevisionNumber { get; set; }
        public string Message { get; set; } = string.Empty;
        public bool FastForwardMerged { get; set; }

        public byte[] OldRemoteRevision { get; set; } = [];
        public byte[] NewRemoteRevision { get; set; } = [];

        public LoreBranchPushRevisionPushEndEventData()
            : base(LoreEventTag.BRANCH_PUSH_REVISION_PUSH_END)
        {
        }
    }
}
