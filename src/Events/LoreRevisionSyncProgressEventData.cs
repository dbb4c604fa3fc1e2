/*
 * Reads the sync statistics of a native revision sync progress event through a pointer and copies
 * them into a managed object. The FFI wrapper reads each counter from the struct only while it is
 * not disposed, and Clone copies every value into a LoreRevisionSyncProgressEventData. The Stats
 * getters of the branch-merge, cherry-pick and revert start-end wrappers build this wrapper with a
 * pointer into their own struct, and their Clone methods use its Clone.
 */
namespace LoreVcs.Types.Events
{
    /// <summary>
    /// When created from a parent's Stats getter, this wrapper has its own disposed flag; disposing
    /// the parent does not set it.
    /// </summary>
    public sealed class LoreRevisionSyncProgressEventDataFFI : IDisposable
    {
        unsafe private _LoreRevisionSyncProgressEventData* loreEvent;

        private bool disposed = false;

        unsafe private LoreRevisionSyncProgressEventDataFFI(_LoreRevisionSyncProgressEventData* input)
        {
            loreEvent = input;
        }

        internal static unsafe LoreRevisionSyncProgressEventDataFFI From(_LoreRevisionSyncProgressEventData* input)
        {
            return new LoreRevisionSyncProgressEventDataFFI(input);
        }

        /// <summary>
        /// A disposed wrapper and a null pointer both raise ObjectDisposedException with the same
        /// message.
        /// </summary>
        unsafe private void VerifyPropertyAccess()
        {
            if (disposed || loreEvent == null)
            {
                throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
            }
        }

        /// <summary>
        /// The file counts are nuint, 32 bits wide in a 32-bit process and 64 bits in a 64-bit one,
        /// while the byte counts below are ulong and always 64 bits.
        /// </summary>
        public unsafe nuint FileUpdate {
            get
            {
                VerifyPropertyAccess();
                return loreEvent->FileUpdate;
            }
        }

        /// <summary>
        /// Each total is returned exactly as stored; no ratio or check against the matching count
        /// is made here.
        /// </summary>
        public unsafe nuint FileUpdateTotal
        {
            get
            {
                VerifyPropertyAccess();
                return loreEvent->FileUpdateTotal;
            }
        }

        public unsafe nuint FileDelete
        {
            get
            {
                VerifyPropertyAccess();
                return loreEvent->FileDelete;
            }
        }

        public unsafe nuint FileDeleteTotal
        {
            get
            {
                VerifyPropertyAccess();
                return loreEvent->FileDeleteTotal;
            }
        }

        public unsafe nuint FileAutomerge
        {
            get
            {
                VerifyPropertyAccess();
                return loreEvent->FileAutomerge;
            }
        }

        public unsafe nuint FileConflict
        {
            get
            {
                VerifyPropertyAccess();
                return loreEvent->FileConflict;
            }
        }

        public unsafe ulong BytesUpdate
        {
            get
            {
                VerifyPropertyAccess();
                return loreEvent->BytesUpdate;
            }
        }

        public unsafe ulong BytesUpdateTotal
        {
            get
            {
                VerifyPropertyAccess();
                return loreEvent->BytesUpdateTotal;
            }
        }

        /// <summary>
        /// Read from the struct through its DiscoveryComplete member, so the byte-to-bool rule
        /// lives with that struct.
        /// </summary>
        public unsafe bool DiscoveryComplete
        {
            get
            {
                VerifyPropertyAccess();
                return loreEvent->DiscoveryComplete;
            }
        }

        // Creates a deep copy of the LoreEventFFI data.
        // This MUST be called if you want to keep the event data alive past this call.
        public LoreRevisionSyncProgressEventData Clone()
        {
            VerifyPropertyAccess();
            // All nine values are value types, copied one by one, so the result shares nothing
            // with native memory.
            return new LoreRevisionSyncProgressEventData()
            {
                FileUpdate = this.FileUpdate,
                FileUpdateTotal = this.FileUpdateTotal,
                FileDelete = this.FileDelete,
                FileDeleteTotal = this.FileDeleteTotal,
                FileAutomerge = this.FileAutomerge,
                FileConflict = this.FileConflict,
                BytesUpdate = this.BytesUpdate,
                BytesUpdateTotal = this.BytesUpdateTotal,
                DiscoveryComplete = this.DiscoveryComplete
            };
        }

        /// <summary>
        /// Only the flag changes; the memory the pointer addresses is not freed.
        /// </summary>
        public void Dispose()
        {
            disposed = true;
        }
    }

    /// <summary>
    /// Used both as a standalone event and as the Stats of the start-end events; in both uses the
    /// constructor gives it the REVISION_SYNC_PROGRESS tag.
    /// </summary>
    public sealed class LoreRevisionSyncProgressEventData : LoreEvent
    {
        public nuint FileUpdate { get; set; }
        public nuint FileUpdateTotal { get; set; }
        public nuint FileDelete { get; set; }
        public nuint FileDeleteTotal { get; set; }
        public nuint FileAutomerge { get; set; }
        public nuint FileConflict { get; set; }
        public ulong BytesUpdate { get; set; }
        public ulong BytesUpdateTotal { get; set; }
        public bool DiscoveryComplete { get; set; }
        public LoreRevisionSyncProgressEventData() : base(Enums.LoreEventTag.REVISION_SYNC_PROGRESS)
        {
        }
    }
}
