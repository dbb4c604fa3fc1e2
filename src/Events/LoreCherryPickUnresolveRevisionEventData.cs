/*
 * Carries a native cherry-pick-unresolve-revision event, a repository id and a revision hash, into
 * managed code. The FFI wrapper dereferences its pointer for each read only after checking that it
 * is not disposed and that the pointer is not null. Clone turns both values into byte arrays
 * through their Data members on a LoreCherryPickUnresolveRevisionEventData tagged
 * CHERRY_PICK_UNRESOLVE_REVISION.
 */
using LoreVcs.Types.Enums;
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Events
{
    /// <summary>
    /// Field order, repository then revision, with Pack = 4 must match the native struct exactly.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct _LoreCherryPickUnresolveRevisionEventData
    {
        private LoreRepositoryId repository;
        private LoreHash revision;

        public LoreRepositoryId Repository => repository;
        public LoreHash Revision => revision;
    }

    public sealed class LoreCherryPickUnresolveRevisionEventDataFFI : IDisposable
    {
        unsafe private _LoreCherryPickUnresolveRevisionEventData* loreEvent;

        private bool disposed = false;

        unsafe private LoreCherryPickUnresolveRevisionEventDataFFI(_LoreCherryPickUnresolveRevisionEventData* input)
        {
            loreEvent = input;
        }

        /// <summary>
        /// The private constructor leaves this factory as the only entry; it stores the pointer
        /// without checking it.
        /// </summary>
        internal static unsafe LoreCherryPickUnresolveRevisionEventDataFFI From(_LoreCherryPickUnresolveRevisionEventData* input)
        {
            return new LoreCherryPickUnresolveRevisionEventDataFFI(input);
        }

        unsafe private void VerifyPropertyAccess()
        {
            if (disposed || loreEvent == null)
            {
                throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
            }
        }

        public unsafe LoreRepositoryId Repository
        {
            get
            {
                VerifyPropertyAccess();
                return loreEvent->Repository;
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

        // Creates a deep copy of the LoreEventFFI data.
        // This MUST be called if you want to keep the event data alive past this call.
        public LoreCherryPickUnresolveRevisionEventData Clone()
        {
            // Checked first, so Clone on a disposed wrapper throws before reading either field.
            VerifyPropertyAccess();
            return new LoreCherryPickUnresolveRevisionEventData()
            {
                Repository = this.Repository.Data,
                Revision = this.Revision.Data,
            };
        }

        /// <summary>
        /// After this call every getter and Clone throw; the native struct itself is not freed.
        /// </summary>
        public void Dispose()
        {
            disposed = true;
        }
    }

    public sealed class LoreCherryPickUnresolveRevisionEventData : LoreEvent
    {
        /// <summary>
        /// Both properties start as empty arrays instead of null.
        /// </summary>
        public byte[] Repository { get; set; } = Array.Empty<byte>();
        public byte[] Revision { get; set; } = Array.Empty<byte>();
        public LoreCherryPickUnresolveRevisionEventData() : base(Enums.LoreEventTag.CHERRY_PICK_UNRESOLVE_REVISION)
        {
        }
    }
}
