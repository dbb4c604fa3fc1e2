/*
 * Exposes a native cherry-pick-start-begin event carrying a branch id, a revision hash and a
 * 64-bit revision number. The FFI wrapper reads these through a pointer into unmanaged memory,
 * guarded on every access by the disposed and null checks. Clone builds a
 * LoreCherryPickStartBeginEventData in which the ids become byte arrays and the number is copied
 * as a value.
 */
using LoreVcs.Types.Enums;
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Events
{
    /// <summary>
    /// Pack = 4 aligns revision_number on a 4-byte boundary rather than 8; if the preceding fields
    /// ended at offset 36, the ulong would start at 36, not 40, and the native side must agree.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct _LoreCherryPickStartBeginEventData
    {
        private LoreBranchId branch;
        private LoreHash revision;
        private ulong revision_number;

        public LoreBranchId Branch => branch;
        public LoreHash Revision => revision;
        public ulong RevisionNumber => revision_number;
    }

    public sealed class LoreCherryPickStartBeginEventDataFFI : IDisposable
    {
        unsafe private _LoreCherryPickStartBeginEventData* loreEvent;

        private bool disposed = false;

        unsafe private LoreCherryPickStartBeginEventDataFFI(_LoreCherryPickStartBeginEventData* input)
        {
            loreEvent = input;
        }

        internal static unsafe LoreCherryPickStartBeginEventDataFFI From(_LoreCherryPickStartBeginEventData* input)
        {
            return new LoreCherryPickStartBeginEventDataFFI(input);
        }

        /// <summary>
        /// The same exception covers a disposed wrapper and a null pointer, so callers see one
        /// failure mode for both.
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
        public LoreCherryPickStartBeginEventData Clone()
        {
            // Validation happens before the three getters run; each of them repeats the check, so
            // any of them would throw on a disposed wrapper.
            VerifyPropertyAccess();
            return new LoreCherryPickStartBeginEventData()
            {
                Branch = this.Branch.Data,
                Revision = this.Revision.Data,
                RevisionNumber = this.RevisionNumber,
            };
        }

        /// <summary>
        /// Only the flag changes; the struct behind the pointer stays where it is.
        /// </summary>
        public void Dispose()
        {
            disposed = true;
        }
    }

    public sealed class LoreCherryPickStartBeginEventData : LoreEvent
    {
        public byte[] Branch { get; set; } = Array.Empty<byte>();
        public byte[] Revision { get; set; } = Array.Empty<byte>();
        /// <summary>
        /// A plain ulong, so Clone stores the value itself with no link back to native memory.
        /// </summary>
        public ulong RevisionNumber { get; set; }
        public LoreCherryPickStartBeginEventData() : base(Enums.LoreEventTag.CHERRY_PICK_START_BEGIN)
        {
        }
    }
}
