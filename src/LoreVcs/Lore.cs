using LoreVcs.Types;
using LoreVcs.Types.Events;

namespace LoreVcs;

/// <summary>
/// Process-wide hooks: every event that a LoreExecutor receives is handed to GlobalCallback first,
/// when one is set.
/// </summary>
public static class Lore
{
    public static LoreCallback? GlobalCallback { get; set; }

    internal static void HandleGlobalCallbackEvent(LoreEventFFI loreEvent, ulong userContext)
    {
        GlobalCallback?.Invoke(loreEvent, userContext);
    }
}
