/*
 * Wraps a native cherry-pick-abort-end event whose struct holds a single 32-bit field. The FFI
 * wrapper reads that field through a pointer while it is not disposed. Clone copies the value into
 * a managed LoreCherryPickAbortEndEventData tagged CHERRY_PICK_ABORT_END.
 */
using LoreVcs.Types.Enums;
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Events
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct _LoreCherryPickAbortEndEventData
    {
        /// <summary>
        /// The struct consists of this one UInt32, so it occupies 4 bytes; its value is passed
        /// through unchanged.
        /// </summary>
        private UInt32 _unused;

        public uint Unused => _unused;
    }

    public sealed class LoreCherryPickAbortEndEventDataFFI : IDisposable
    {
        unsafe private _LoreCherryPickAbortEndEventData* loreEvent;

        private bool disposed = false;

        unsafe private LoreCherryPickAbortEndEventDataFFI(_LoreCherryPickAbortEndEventData* input)
        {
            loreEvent = input;
        }

        internal static unsafe LoreCherryPickAbortEndEventDataFFI From(_LoreCherryPickAbortEndEventData* input)
        {
            return new LoreCherryPickAbortEndEventDataFFI(input);
        }

        /// <summary>
        /// A disposed wrapper and a null pointer raise the same ObjectDisposedException, so a
        /// wrapper built from null fails on its first read.
        /// </summary>
        unsafe private void VerifyPropertyAccess()
        {
            if (disposed || loreEvent == null)
            {
                throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
            }
        }

        public unsafe uint Unused
        {
            get
            {
                VerifyPropertyAccess();
                return loreEvent->Unused;
            }
        }

        // Creates a deep copy of the LoreEventFFI data.
        // This MUST be called if you want to keep the event data alive past this call.
        public LoreCherryPickAbortEndEventData Clone()
        {
            VerifyPropertyAccess();
            return new LoreCherryPickAbortEndEventData()
            {
                Unused = this.Unused,
            };
        }

        /// <summary>
        /// Setting the flag is all Dispose does; the native struct is left untouched.
        /// </summary>
        public void Dispose()
        {
            disposed = true;
        }
    }

    public sealed class LoreCherryPickAbortEndEventData : LoreEvent
    {
        /// <summary>
        /// Stays 0 when the object is created directly rather than through Clone.
        /// </summary>
        public UInt32 Unused { get; set; } = 0;
        public LoreCherryPickAbortEndEventData() : base(Enums.LoreEventTag.CHERRY_PICK_ABORT_END)
        {
        }
    }
}
