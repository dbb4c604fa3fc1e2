/*
 * Abstract base that sets an event's LoreEventTag once, at construction.
 */
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

public abstract class LoreEvent(LoreEventTag tag)
{
    public LoreEventTag Tag { get; } = tag;
}
