/*
 * Exposes a native revert-start-begin event with a branch id, a revision hash and a 64-bit
 * revision number. The FFI wrapper reads each field through a pointer into unmanaged memory after
 * checking that it is neither disposed nor null. Clone returns a LoreRevertStartBeginEventData in
 * which the ids become byte arrays and the number is copied by value.
 */
using LoreVcs.Types.Enums;
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Events
{
    /// <summary>
    /// Pack = 4 places revision_number on a 4-byte boundary instead of 8; after fields ending at
    /// offset 36 it would start at 36, not 40, so the native side must use the same packing.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct _LoreRevertStartBeginEventData
    {
        private LoreBranchId branch;
        private LoreHash revision;
        private ulong revision_number;

        public LoreBranchId Branch => branch;
        public LoreHash Revision => revision;
        public ulong RevisionNumber => revision_number;
    }

    public sealed class LoreRevertStartBeginEventDataFFI : IDisposable
    {
        unsafe private _LoreRevertStartBeginEventData* loreEvent;

        private bool disposed = false;

        unsafe private LoreRevertStartBeginEventDataFFI(_LoreRevertStartBeginEventData* input)
        {
            loreEvent = input;
        }

        internal static unsafe LoreRevertStartBeginEventDataFFI From(_LoreRevertStartBeginEventData* input)
        {
            return new LoreRevertStartBeginEventDataFFI(input);
        }

        /// <summary>
        /// A single check covers both cases; a disposed wrapper and a null pointer raise the same
        /// ObjectDisposedException.
        /// </summary>
        unsafe private void VerifyPropertyAccess()
        {
            if (disposed || loreEvent == null)
            {
                throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
            }
        }

        public unsafe LoreBranchId Branch
        {
            get
            {
                VerifyPropertyAccess();
                return loreEvent->Branch;
            }
        }

        public unsafe LoreHash Revision
        {
            get
            {
                VerifyPropertyAccess();
                return loreEvent->Revision;
            }
        }

        public unsafe ulong RevisionNumber
        {
            get
            {
                VerifyPropertyAccess();
                return loreEvent->RevisionNumber;
            }
        }

        // Creates a deep copy of the LoreEventFFI data.
        // This MUST be called if you want to keep the event data alive past this call.
        public LoreRevertStartBeginEventData Clone()
        {
            // Validation precedes the three getters, each of which checks again, so a disposed
            // wrapper throws before any field is read.
            VerifyPropertyAccess();
            return new LoreRevertStartBeginEventData()
            {
                Branch = this.Branch.Data,
                Revision = this.Revision.Data,
                RevisionNumber = this.RevisionNumber,
            };
        }

        /// <summary>
        /// Dispose changes only the flag; the struct behind the pointer is left in place.
        /// </summary>
        public void Dispose()
        {
            disposed = true;
        }
    }

    public sealed class LoreRevertStartBeginEventData : LoreEvent
    {
        public byte[] Branch { get; set; } = Array.Empty<byte>();
        public byte[] Revision { get; set; } = Array.Empty<byte>();
        /// <summary>
        /// Plain value, so the cloned event carries no link to native memory.
        /// </summary>
        public ulong RevisionNumber { get; set; }
        public LoreRevertStartBeginEventData() : base(Enums.LoreEventTag.REVERT_START_BEGIN)
        {
        }
    }
}
