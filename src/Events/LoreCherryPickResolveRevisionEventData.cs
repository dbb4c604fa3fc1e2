/*
 * Moves a native cherry-pick-resolve-revision event, a repository id plus a revision hash, into
 * managed code. The FFI wrapper reads both fields through its pointer after checking that it is
 * not disposed and that the pointer is not null. Clone converts the two values into byte arrays
 * through their Data members on a LoreCherryPickResolveRevisionEventData.
 */
using LoreVcs.Types.Enums;
using System.Runtime.InteropServices;

namespace LoreVcs.Types.Events
{
    /// <summary>
    /// Sequential with Pack = 4: repository must stay ahead of revision for the offsets to line up
    /// with the native struct.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct _LoreCherryPickResolveRevisionEventData
    {
        private LoreRepositoryId repository;
        private LoreHash revision;

        public LoreRepositoryId Repository => repository;
        public LoreHash Revision => revision;
    }

    public sealed class LoreCherryPickResolveRevisionEventDataFFI : IDisposable
    {
        unsafe private _LoreCherryPickResolveRevisionEventData* loreEvent;

        private bool disposed = false;

        unsafe private LoreCherryPickResolveRevisionEventDataFFI(_LoreCherryPickResolveRevisionEventData* input)
        {
            loreEvent = input;
        }

        /// <summary>
        /// Only this factory can call the private constructor; it accepts any pointer, including
        /// null, and the check is deferred to each property read.
        /// </summary>
        internal static unsafe LoreCherryPickResolveRevisionEventDataFFI From(_LoreCherryPickResolveRevisionEventData* input)
        {
            return new LoreCherryPickResolveRevisionEventDataFFI(input);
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
        public LoreCherryPickResolveRevisionEventData Clone()
        {
            // Checking up front stops Clone on a disposed wrapper before either native field is
            // touched; each getter then checks again.
            VerifyPropertyAccess();
            return new LoreCherryPickResolveRevisionEventData()
            {
                Repository = this.Repository.Data,
                Revision = this.Revision.Data,
            };
        }

        /// <summary>
        /// Marks the wrapper unusable; every later read or Clone throws ObjectDisposedException,
        /// while the native memory is not released here.
        /// </summary>
        public void Dispose()
        {
            disposed = true;
        }
    }

    public sealed class LoreCherryPickResolveRevisionEventData : LoreEvent
    {
        /// <summary>
        /// Both arrays start empty rather than null for events created directly.
        /// </summary>
        public byte[] Repository { get; set; } = Array.Empty<byte>();
        public byte[] Revision { get; set; } = Array.Empty<byte>();
        public LoreCherryPickResolveRevisionEventData() : base(Enums.LoreEventTag.CHERRY_PICK_RESOLVE_REVISION)
        {
        }
    }
}
