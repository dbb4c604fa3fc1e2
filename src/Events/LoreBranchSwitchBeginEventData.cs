/*
 * Wraps the branch data of a branch-switch start event. The struct holds one LoreBranchSwitchData.
 * The wrapper returns it after checking that it is undisposed and the pointer nonzero. Clone
 * stores Branch.Clone() in a managed record tagged BRANCH_SWITCH_BEGIN, which can be kept after
 * Dispose.
 */
namespace LoreVcs.Types.Events
{
    using System;
    using System.Runtime.InteropServices;
    using LoreVcs.Types.Enums;

    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct _LoreBranchSwitchBeginEventData
    {
        private LoreBranchSwitchData branch;

        public LoreBranchSwitchData Branch => this.branch;
    }

    public sealed unsafe class LoreBranchSwitchBeginEventDataFFI : IDisposable
    {
        private _LoreBranchSwitchBeginEventData* loreEvent;
        private bool disposed;

        private LoreBranchSwitchBeginEventDataFFI(_LoreBranchSwitchBeginEventData* input)
        {
            this.loreEvent = input;
        }

        internal static LoreBranchSwitchBeginEventDataFFI From(_LoreBranchSwitchBeginEventData* input)
        {
            return new LoreBranchSwitchBeginEventDataFFI(input);
        }
        /// <summary>
        /// Shared guard for Branch and Clone; after Dispose, or with a zero pointer, it throws
        /// instead of dereferencing.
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
                // Unlike Clone, this returns the branch as read from the struct, without calling
                // Branch.Clone().
                return (*loreEvent).Branch;
            }
        }

        /// <summary>
        /// Branch is cloned, so its name no longer points into the engine's memory.
        /// </summary>
        public LoreBranchSwitchBeginEventData Clone()
        {
            this.VerifyPropertyAccess();
            return new LoreBranchSwitchBeginEventData
            {
                Branch = this.Branch.Clone(),
            };
        }

        public void Dispose()
        {
            this.disposed = true;
        }
    }

    public sealed class LoreBranchSwitchBeginEventData : LoreEvent
    {
        /// <summary>
        /// Has no initializer, so a record created with new rather than by Clone holds the type's
        /// default Branch.
        /// </summary>
        public LoreBranchSwitchData Branch { get; set; }

        public LoreBranchSwitchBeginEventData()
            : base(LoreEventTag.BRANCH_SWITCH_BEGIN)
        {
        }
    }
}
