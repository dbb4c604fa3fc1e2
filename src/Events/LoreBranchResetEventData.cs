/*
 * Reports a branch reset with the branch id, name and revision hash. A sequential struct mirrors
 * the event memory, and a disposable wrapper reads it through a pointer after checking that it
 * still may. Clone produces a LoreBranchResetEventData tagged BRANCH_RESET: Id and Revision become
 * byte arrays through Data, and Name is decoded from its LoreString.
 */
namespace LoreVcs.Types.Events
{
    using System;
    using System.Runtime.InteropServices;
    using LoreVcs.Types.Enums;

    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct _LoreBranchResetEventData
    {
        /** Branch unique identifier */
        private LoreContext id;
        /** Human-readable branch name */
        private LoreString name;
        /** Branch revision hash */
        private LoreHash revision;

        public LoreContext Id => this.id;
        /// <summary>
        /// The LoreString is decoded each time Name is read; Clone reads it once into the managed
        /// record.
        /// </summary>
        public string Name => LoreString.ToNative(this.name);
        public LoreHash Revision => this.revision;
    }

    public sealed unsafe class LoreBranchResetEventDataFFI : IDisposable
    {
        private _LoreBranchResetEventData* loreEvent;
        private bool disposed;

        private LoreBranchResetEventDataFFI(_LoreBranchResetEventData* input)
        {
            this.loreEvent = input;
        }

        internal static LoreBranchResetEventDataFFI From(_LoreBranchResetEventData* input)
        {
            return new LoreBranchResetEventDataFFI(input);
        }
        /// <summary>
        /// Throws ObjectDisposedException when Dispose has run or the pointer is zero; Clone and
        /// each getter call it before dereferencing.
        /// </summary>
        private void VerifyPropertyAccess()
        {
            if (this.disposed || (nint)this.loreEvent == 0)
            {
                throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
            }
        }
        public LoreContext Id
        {
            get
            {
                VerifyPropertyAccess();
                return (*loreEvent).Id;
            }
        }
        public string Name
        {
            get
            {
                VerifyPropertyAccess();
                return (*loreEvent).Name;
            }
        }
        public LoreHash Revision
        {
            get
            {
                VerifyPropertyAccess();
                return (*loreEvent).Revision;
            }
        }

        public LoreBranchResetEventData Clone()
        {
            this.VerifyPropertyAccess();
            return new LoreBranchResetEventData
            {
                Id = this.Id.Data,
                Name = this.Name,
                Revision = this.Revision.Data,
            };
        }

        public void Dispose()
        {
            this.disposed = true;
        }
    }

    public sealed class LoreBranchResetEventData : LoreEvent
    {
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// Both start as empty arrays, so a record created directly rather than by Clone has no
        /// null Id or Revision.
        /// </summary>
        public byte[] Id { get; set; } = [];
        public byte[] Revision { get; set; } = [];

        public LoreBranchResetEventData()
            : base(LoreEventTag.BRANCH_RESET)
        {
        }
    }
}
