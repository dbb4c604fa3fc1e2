/*
 * Holds the data for the start of a revision push as a managed record: the remote and local
 * revision bytes, both empty arrays by default, under tag BRANCH_PUSH_REVISION_PUSH_BEGIN.
 */
namespace LoreVcs.Types.Events
{
    using LoreVcs.Types.Enums;

    public sealed class LoreBranchPushRevisionPushBeginEventData : LoreEvent
    {
        public byte[] RemoteRevision { get; set; } = [];
        public byte[] LocalRevision { get; set; } = [];

        public LoreBranchPushRevisionPushBeginEventData()
            : base(LoreEventTag.BRANCH_PUSH_REVISION_PUSH_BEGIN)
        {
        }
    }
}
