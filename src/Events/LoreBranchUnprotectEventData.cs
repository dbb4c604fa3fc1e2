/*
 * Carries the name of a branch whose protection was removed. The struct holds one LoreString. The
 * wrapper decodes it on each Name read after checking that it is undisposed and the pointer
 * nonzero, and Clone stores the decoded string in a record tagged BRANCH_UNPROTECT.
 */
namespace LoreVcs.Types.Events
{
    using System;
    using System.Runtime.InteropServices;
    using LoreVcs.Types.Enums;

    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct _LoreBranchUnprotectEventData
    {
        /** Branch name */
        private LoreString name;

        /// <summary>
        /// Decoding happens on every read, not once when the struct is filled.
        /// </summary>
        public string Name => LoreString.ToNative(this.name);
    }

    public sealed unsafe class LoreBranchUnprotectEventDataFFI : IDisposable
    {
        private _LoreBranchUnprotectEventData* loreEvent;
        private bool disposed;

        private LoreBranchUnprotectEventDataFFI(_LoreBranchUnprotectEventData* input)
        {
            this.loreEvent = input;
        }

        internal static LoreBranchUnprotectEventDataFFI From(_LoreBranchUnprotectEventData* input)
        {
            return new LoreBranchUnprotectEventDataFFI(input);
        }
        private void VerifyPropertyAccess()
        {
            if (this.disposed || (nint)this.loreEvent == 0)
            {
                throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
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

        /// <summary>
        /// Must run before Dispose, since VerifyPropertyAccess throws afterwards; the returned
        /// record holds only a string.
        /// </summary>
        public LoreBranchUnprotectEventData Clone()
        {
            this.VerifyPropertyAccess();
            return new LoreBranchUnprotectEventData
            {
                Name = this.Name,
            };
        }

        public void Dispose()
        {
            this.disposed = true;
        }
    }

    public sealed class LoreBranchUnprotectEventData : LoreEvent
    {
        /// <summary>
        /// Defaults to string.Empty, so a fresh record never has a null name.
        /// </summary>
        public string Name { get; set; } = string.Empty;

        public LoreBranchUnprotectEventData()
            : base(LoreEventTag.BRANCH_UNPROTECT)
        {
        }
    }
}
