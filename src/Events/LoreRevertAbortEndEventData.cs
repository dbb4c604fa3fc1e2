/*
 * Wraps a native revert-abort-end event whose struct holds one 32-bit value. The FFI wrapper reads
 * it through a pointer while it is not disposed. Clone copies it into a managed
 * LoreRevertAbortEndEventData tagged REVERT_ABORT_END.
 */
using LoreVcs.Types.Enums;
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Events
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct _LoreRevertAbortEndEventData
    {
        /// <summary>
        /// The single UInt32 makes the struct 4 bytes long; its value is passed through unchanged.
        /// </summary>
        private UInt32 _unused;

        public uint Unused => _unused;
    }

    public sealed class LoreRevertAbortEndEventDataFFI : IDisposable
    {
        unsafe private _LoreRevertAbortEndEventData* loreEvent;

        private bool disposed = false;

        unsafe private LoreRevertAbortEndEventDataFFI(_LoreRevertAbortEndEventData* input)
        {
            loreEvent = input;
        }

        internal static unsafe LoreRevertAbortEndEventDataFFI From(_LoreRevertAbortEndEventData* input)
        {
            return new LoreRevertAbortEndEventDataFFI(input);
        }

        /// <summary>
        /// Both a disposed wrapper and a null pointer raise the same exception, so a wrapper made
        /// from null fails on its first read.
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
        public LoreRevertAbortEndEventData Clone()
        {
            VerifyPropertyAccess();
            return new LoreRevertAbortEndEventData()
            {
                Unused = this.Unused,
            };
        }

        /// <summary>
        /// Only the flag is set; the native struct is not released.
        /// </summary>
        public void Dispose()
        {
            disposed = true;
        }
    }

    public sealed class LoreRevertAbortEndEventData : LoreEvent
    {
        /// <summary>
        /// Remains 0 for an event built directly rather than through Clone.
        /// </summary>
        public UInt32 Unused { get; set; } = 0;
        public LoreRevertAbortEndEventData() : base(Enums.LoreEventTag.REVERT_ABORT_END)
        {
        }
    }
}
