/*
 * Managed clone-progress event that carries one LoreRepositoryCloneCountData value and sets the
 * REPOSITORY_CLONE_PROGRESS tag on construction.
 */
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

public sealed class LoreRepositoryCloneProgressEventData : LoreEvent
{
	public LoreRepositoryCloneCountData Count { get; set; }

    public LoreRepositoryCloneProgressEventData()
		: base(LoreEventTag.REPOSITORY_CLONE_PROGRESS)
	{ }
}
