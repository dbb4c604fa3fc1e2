/*
 * Mirrors a native branch-merge start/end event and exposes it to managed code in two forms. The
 * internal struct matches the native memory layout. The FFI wrapper holds a raw pointer to such a
 * struct and reads fields through it only while it is not disposed. Clone converts the data into a
 * LoreBranchMergeStartEndEventData that no longer depends on the pointer. Stats is wrapped
 * separately by LoreRevisionSyncProgressEventDataFFI, which points into the same struct.
 */
using LoreVcs.Types.Enums;
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Events
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal partial struct _LoreBranchMergeStartEndEventData
    {
        /// <summary>
        /// Sequential layout with Pack = 4 means field order and packing must match the native
        /// struct; stats comes first, so moving it would shift the offsets of signature and
        /// has_conflicts.
        /// </summary>
        private _LoreRevisionSyncProgressEventData stats;

        /// <summary>
        /// UnscopedRef lets this struct member return a ref to its own field; without it the
        /// compiler rejects ref stats because this is scoped inside a struct.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.UnscopedRef] public ref _LoreRevisionSyncProgressEventData Stats => ref stats;
        private LoreHash signature;
        private byte has_conflicts;

        public LoreHash Signature => signature;

        /// <summary>
        /// Convert.ToBoolean maps the byte 0 to false and any other value, for example 1 or 2, to
        /// true.
        /// </summary>
        public bool HasConflicts => Convert.ToBoolean(has_conflicts);
    }

    public sealed class LoreBranchMergeStartEndEventDataFFI : IDisposable
    {
        unsafe private _LoreBranchMergeStartEndEventData* loreEvent;

        private bool disposed = false;

        unsafe private LoreBranchMergeStartEndEventDataFFI(_LoreBranchMergeStartEndEventData* input)
        {
            loreEvent = input;
        }

        internal static unsafe LoreBranchMergeStartEndEventDataFFI From(_LoreBranchMergeStartEndEventData* input)
        {
            return new LoreBranchMergeStartEndEventDataFFI(input);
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
                // fixed is required because the compiler treats the ref returned by Stats as a
                // movable variable; the pointer addresses the Stats field inside the struct that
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
        public LoreBranchMergeStartEndEventData Clone()
        {
            VerifyPropertyAccess();
            return new LoreBranchMergeStartEndEventData()
            {
                Stats = this.Stats.Clone(),
                Signature = this.Signature.Data,
                HasConflicts = this.HasConflicts,
            };
        }

        /// <summary>
        /// Only this wrapper's flag is set; a Stats wrapper obtained earlier keeps its own flag,
        /// and the native struct is not freed here.
        /// </summary>
        public void Dispose()
        {
            disposed = true;
        }
    }

    public sealed class LoreBranchMergeStartEndEventData : LoreEvent
    {
        public LoreRevisionSyncProgressEventData Stats { get; set; } = new LoreRevisionSyncProgressEventData();
        public byte[] Signature { get; set; } = Array.Empty<byte>();
        public bool HasConflicts { get; set; }
        public LoreBranchMergeStartEndEventData() : base(Enums.LoreEventTag.BRANCH_MERGE_START_END)
        {
        }
    }
}
