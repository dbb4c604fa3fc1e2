/*
 * Wraps the branch data of a branch-switch end event and is built the same way as the begin event.
 * A one-field sequential struct is read through a pointer wrapper whose getter and Clone first
 * check that Dispose has not run and the pointer is nonzero. Clone calls Branch.Clone() and
 * returns a managed record tagged BRANCH_SWITCH_END.
 */
namespace LoreVcs.Types.Events
{
    using System;
    using System.Runtime.InteropServices;
    using LoreVcs.Types.Enums;

    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct _LoreBranchSwitchEndEventData
    {
        private LoreBranchSwitchData branch;

        public LoreBranchSwitchData Branch => this.branch;
    }

    public sealed unsafe class LoreBranchSwitchEndEventDataFFI : IDisposable
    {
        private _LoreBranchSwitchEndEventData* loreEvent;
        private bool disposed;

        private LoreBranchSwitchEndEventDataFFI(_LoreBranchSwitchEndEventData* input)
        {
            this.loreEvent = input;
        }

        internal static LoreBranchSwitchEndEventDataFFI From(_LoreBranchSwitchEndEventData* input)
        {
            return new LoreBranchSwitchEndEventDataFFI(input);
        }
        /// <summary>
        /// Throws ObjectDisposedException rather than reading through a disposed wrapper or a zero
        /// pointer.
        /// </summary>
        private void VerifyPropertyAccess()
        {
            if (this.disposed || (nint)this.loreEvent == 0)
            {
                throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
            }
        }
        public LoreBranchSwitchData Branch
        {
            get
            {
                VerifyPropertyAccess();
                // Returned as read from the struct; only Clone calls Branch.Clone().
                return (*loreEvent).Branch;
            }
        }

        /// <summary>
        /// Branch is cloned, so its name no longer points into the engine's memory.
        /// </summary>
        public LoreBranchSwitchEndEventData Clone()
        {
            this.VerifyPropertyAccess();
            return new LoreBranchSwitchEndEventData
            {
                Branch = this.Branch.Clone(),
            };
        }

        public void Dispose()
        {
            this.disposed = true;
        }
    }

    public sealed class LoreBranchSwitchEndEventData : LoreEvent
    {
        /// <summary>
        /// Has no initializer, so a directly constructed record keeps the default Branch until one
        /// is set.
        /// </summary>
        public LoreBranchSwitchData Branch { get; set; }

        public LoreBranchSwitchEndEventData()
            : base(LoreEventTag.BRANCH_SWITCH_END)
        {
        }
    }
}
