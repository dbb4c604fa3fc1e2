/*
 * Mirrors a native revert-abort-begin event holding a staged and a current revision hash. The FFI
 * wrapper reads both hashes through a pointer, guarded on each read by the disposed and
 * null-pointer check. Clone copies them out as byte arrays into a LoreRevertAbortBeginEventData,
 * which stays usable once the wrapper is disposed.
 */
using LoreVcs.Types.Enums;
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Events
{
    /// <summary>
    /// Field order and Pack = 4 must agree with the native layout: the staged revision first, then
    /// the current revision.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct _LoreRevertAbortBeginEventData
    {
        private LoreHash state_staged_revision;
        private LoreHash state_current_revision;

        public LoreHash StateStagedRevision => state_staged_revision;
        public LoreHash StateCurrentRevision => state_current_revision;
    }

    public sealed class LoreRevertAbortBeginEventDataFFI : IDisposable
    {
        unsafe private _LoreRevertAbortBeginEventData* loreEvent;

        private bool disposed = false;

        unsafe private LoreRevertAbortBeginEventDataFFI(_LoreRevertAbortBeginEventData* input)
        {
            loreEvent = input;
        }

        /// <summary>
        /// The only way to obtain a wrapper, since the constructor is private; a null input is
        /// stored and fails on the first property read.
        /// </summary>
        internal static unsafe LoreRevertAbortBeginEventDataFFI From(_LoreRevertAbortBeginEventData* input)
        {
            return new LoreRevertAbortBeginEventDataFFI(input);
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
        public LoreRevertAbortBeginEventData Clone()
        {
            // Checking before the getters means a disposed wrapper throws before either hash is
            // read.
            VerifyPropertyAccess();
            return new LoreRevertAbortBeginEventData()
            {
                StateStagedRevision = this.StateStagedRevision.Data,
                StateCurrentRevision = this.StateCurrentRevision.Data,
            };
        }

        /// <summary>
        /// Only flips the flag; every later access throws ObjectDisposedException and the
        /// pointed-to memory is left alone.
        /// </summary>
        public void Dispose()
        {
            disposed = true;
        }
    }

    public sealed class LoreRevertAbortBeginEventData : LoreEvent
    {
        public byte[] StateStagedRevision { get; set; } = Array.Empty<byte>();
        public byte[] StateCurrentRevision { get; set; } = Array.Empty<byte>();
        public LoreRevertAbortBeginEventData() : base(Enums.LoreEventTag.REVERT_ABORT_BEGIN)
        {
        }
    }
}
