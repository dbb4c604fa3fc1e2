/*
 * Mirrors a native revert-start-end event made of sync statistics, a signature hash and a conflict
 * flag. The internal struct follows the native layout. The FFI wrapper reads it through a pointer
 * while it is not disposed. Stats is returned as a LoreRevisionSyncProgressEventDataFFI that
 * points into the same struct. Clone turns all three into a LoreRevertStartEndEventData, cloning
 * the statistics into their managed form.
 */
using LoreVcs.Types.Enums;
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Events
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal partial struct _LoreRevertStartEndEventData
    {
        /// <summary>
        /// Embedded by value and placed first, so its size decides where signature and
        /// has_conflicts sit under Pack = 4.
        /// </summary>
        private _LoreRevisionSyncProgressEventData stats;

        /// <summary>
        /// UnscopedRef lets this struct member return a ref to its own field, which the wrapper
        /// needs in order to take the field's address.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.UnscopedRef] public ref _LoreRevisionSyncProgressEventData Stats => ref stats;
        private LoreHash signature;
        private byte has_conflicts;

        public LoreHash Signature => signature;

        /// <summary>
        /// 0 reads as false; any other byte, such as 1 or 200, reads as true.
        /// </summary>
        public bool HasConflicts => Convert.ToBoolean(has_conflicts);
    }

    public sealed class LoreRevertStartEndEventDataFFI : IDisposable
    {
        unsafe private _LoreRevertStartEndEventData* loreEvent;

        private bool disposed = false;

        unsafe private LoreRevertStartEndEventDataFFI(_LoreRevertStartEndEventData* input)
        {
            loreEvent = input;
        }

        internal static unsafe LoreRevertStartEndEventDataFFI From(_LoreRevertStartEndEventData* input)
        {
            return new LoreRevertStartEndEventDataFFI(input);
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
                // The compiler treats the ref returned by Stats as movable, so fixed is required
                // to take its address; that address points inside the struct loreEvent refers to.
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
        public LoreRevertStartEndEventData Clone()
        {
            // Stats.Clone yields a managed LoreRevisionSyncProgressEventData, so the returned
            // object holds no native pointer.
            VerifyPropertyAccess();
            return new LoreRevertStartEndEventData()
            {
                Stats = this.Stats.Clone(),
                Signature = this.Signature.Data,
                HasConflicts = this.HasConflicts,
            };
        }

        /// <summary>
        /// Only this wrapper's flag is set; a Stats wrapper obtained earlier keeps its own flag.
        /// </summary>
        public void Dispose()
        {
            disposed = true;
        }
    }

    public sealed class LoreRevertStartEndEventData : LoreEvent
    {
        public LoreRevisionSyncProgressEventData Stats { get; set; } = new LoreRevisionSyncProgressEventData();
        public byte[] Signature { get; set; } = Array.Empty<byte>();
        public bool HasConflicts { get; set; }
        public LoreRevertStartEndEventData() : base(Enums.LoreEventTag.REVERT_START_END)
        {
        }
    }
}
