using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

public sealed class LoreRepositoryCloneProgressEventData : LoreEvent
{
	/// <summary>
	/// Declared null! so an object built with new() has no count until the creator assigns one;
	/// reading it first yields null.
	/// </summary>
	public LoreRepositoryCloneCountData Count { get; set; } = null!;

    public LoreRepositoryCloneProgressEventData()
		: base(LoreEventTag.REPOSITORY_CLONE_PROGRESS)
	{ }
}
