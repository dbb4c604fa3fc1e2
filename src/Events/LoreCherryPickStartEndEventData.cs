/*
 * Mirrors a native cherry-pick-start-end event made of sync statistics, a signature hash and a
 * conflict flag. The internal struct follows the native layout. The FFI wrapper reads the struct
 * through a pointer while it is not disposed. Stats is handed out as a
 * LoreRevisionSyncProgressEventDataFFI that points into the same struct. Clone converts everything
 * into a LoreCherryPickStartEndEventData whose Stats is itself cloned.
 */
using LoreVcs.Types.Enums;
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Events
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal partial struct _LoreCherryPickStartEndEventData
    {
        /// <summary>
        /// stats is the first field, embedded by value; its size sets the offsets of signature and
        /// has_conflicts under Pack = 4.
        /// </summary>
        private _LoreRevisionSyncProgressEventData stats;

        /// <summary>
        /// UnscopedRef permits returning a ref to this struct's own field, which is what lets the
        /// wrapper take the field's address.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.UnscopedRef] public ref _LoreRevisionSyncProgressEventData Stats => ref stats;
        private LoreHash signature;
        private byte has_conflicts;

        public LoreHash Signature => signature;

        /// <summary>
        /// Any non-zero byte reads as true; 0 gives false, and both 1 and 255 give true.
        /// </summary>
        public bool HasConflicts => Convert.ToBoolean(has_conflicts);
    }

    public sealed class LoreCherryPickStartEndEventDataFFI : IDisposable
    {
        unsafe private _LoreCherryPickStartEndEventData* loreEvent;

        private bool disposed = false;

        unsafe private LoreCherryPickStartEndEventDataFFI(_LoreCherryPickStartEndEventData* input)
        {
            loreEvent = input;
        }

        internal static unsafe LoreCherryPickStartEndEventDataFFI From(_LoreCherryPickStartEndEventData* input)
        {
            return new LoreCherryPickStartEndEventDataFFI(input);
        }

        unsafe private void VerifyPropertyAccess()
        {
            if (disposed || loreEvent == null)
            {
                throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
            }
        }

        public unsafe LoreRevisionSyncProgressEventDataFFI Stats
        {
            get
            {
                VerifyPropertyAccess();
                // The ref-returning property counts as a movable variable to the compiler, so
                // fixed is needed to take its address; the address lies inside the struct
                // loreEvent points at.
                fixed (_LoreRevisionSyncProgressEventData* stats = &loreEvent->Stats)
                {
                    return LoreRevisionSyncProgressEventDataFFI.From(stats);
                }
            }
        }

        public unsafe LoreHash Signature
        {
            get
            {
                VerifyPropertyAccess();
                return loreEvent->Signature;
            }
        }

        public unsafe bool HasConflicts
        {
            get
            {
                VerifyPropertyAccess();
                return loreEvent->HasConflicts;
            }
        }

        // Creates a deep copy of the LoreEventFFI data.
        // This MUST be called if you want to keep the event data alive past this call.
        public LoreCherryPickStartEndEventData Clone()
        {
            // Stats.Clone produces a managed LoreRevisionSyncProgressEventData, so the returned
            // object holds no pointer into native memory.
            VerifyPropertyAccess();
            return new LoreCherryPickStartEndEventData()
            {
                Stats = this.Stats.Clone(),
                Signature = this.Signature.Data,
                HasConflicts = this.HasConflicts,
            };
        }

        /// <summary>
        /// Sets only this wrapper's flag; a Stats wrapper handed out earlier has its own flag and
        /// is not affected.
        /// </summary>
        public void Dispose()
        {
            disposed = true;
        }
    }

    public sealed class LoreCherryPickStartEndEventData : LoreEvent
    {
        public LoreRevisionSyncProgressEventData Stats { get; set; } = new LoreRevisionSyncProgressEventData();
        public byte[] Signature { get; set; } = Array.Empty<byte>();
        public bool HasConflicts { get; set; }
        public LoreCherryPickStartEndEventData() : base(Enums.LoreEventTag.CHERRY_PICK_START_END)
        {
        }
    }
}
