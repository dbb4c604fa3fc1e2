/*
 * Holds an event callback and a context value; the default callback does nothing.
 */
using LoreVcs.Types.Enums;
using LoreVcs.Types.Events;

namespace LoreVcs.Types;

public class LoreEventCallbackConfig
{
	public ulong UserContext { get; set; }

	public LoreCallback Func { get; set; } = (LoreEventFFI loreEvent, ulong userContext) => { };
}
