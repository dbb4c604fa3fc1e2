/*
 * Carries the two revision hashes of a native cherry-pick-abort-begin event from unmanaged memory
 * into managed code. The FFI wrapper keeps a pointer to the internal struct and, on every read,
 * checks that it is not disposed and that the pointer is not null. It then returns the hashes as
 * LoreHash values. Clone turns them into byte arrays on a LoreCherryPickAbortBeginEventData, which
 * no longer depends on the pointer.
 */
using LoreVcs.Types.Enums;
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Events
{
    /// <summary>
    /// Field order and Pack = 4 must agree with the native layout: the staged revision comes first,
    /// then the current revision.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct _LoreCherryPickAbortBeginEventData
    {
        private LoreHash state_staged_revision;
        private LoreHash state_current_revision;

        public LoreHash StateStagedRevision => state_staged_revision;
        public LoreHash StateCurrentRevision => state_current_revision;
    }

    public sealed class LoreCherryPickAbortBeginEventDataFFI : IDisposable
    {
        unsafe private _LoreCherryPickAbortBeginEventData* loreEvent;

        private bool disposed = false;

        unsafe private LoreCherryPickAbortBeginEventDataFFI(_LoreCherryPickAbortBeginEventData* input)
        {
            loreEvent = input;
        }

        /// <summary>
        /// The constructor is private, so this internal factory is the only way to wrap a pointer;
        /// a null pointer is accepted here but makes every later property read throw.
        /// </summary>
        internal static unsafe LoreCherryPickAbortBeginEventDataFFI From(_LoreCherryPickAbortBeginEventData* input)
        {
            return new LoreCherryPickAbortBeginEventDataFFI(input);
        }

        unsafe private void VerifyPropertyAccess()
        {
            if (disposed || loreEvent == null)
            {
                throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
            }
        }

        public unsafe LoreHash StateStagedRevision
        {
            get
            {
                VerifyPropertyAccess();
                return loreEvent->StateStagedRevision;
            }
        }

        public unsafe LoreHash StateCurrentRevision
        {
            get
            {
                VerifyPropertyAccess();
                return loreEvent->StateCurrentRevision;
            }
        }

        // Creates a deep copy of the LoreEventFFI data.
        // This MUST be called if you want to keep the event data alive past this call.
        public LoreCherryPickAbortBeginEventData Clone()
        {
            // The check comes before any native field is read, so a disposed wrapper throws before
            // the pointer is dereferenced.
            VerifyPropertyAccess();
            return new LoreCherryPickAbortBeginEventData()
            {
                StateStagedRevision = this.StateStagedRevision.Data,
                StateCurrentRevision = this.StateCurrentRevision.Data,
            };
        }

        /// <summary>
        /// Dispose only sets the flag, after which every property and Clone throw
        /// ObjectDisposedException; the pointed-to struct is never freed by this wrapper.
        /// </summary>
        public void Dispose()
        {
            disposed = true;
        }
    }

    public sealed class LoreCherryPickAbortBeginEventData : LoreEvent
    {
        public byte[] StateStagedRevision { get; set; } = Array.Empty<byte>();
        public byte[] StateCurrentRevision { get; set; } = Array.Empty<byte>();
        public LoreCherryPickAbortBeginEventData() : base(Enums.LoreEventTag.CHERRY_PICK_ABORT_BEGIN)
        {
        }
    }
}
