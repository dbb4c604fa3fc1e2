/*
 * Exposes a native dependency-resolve-begin record to managed code in two forms. The internal
 * struct is read through a raw pointer. The FFI wrapper checks that pointer and a disposed flag
 * before every read. Clone copies the value into a managed LoreEvent that stays usable after
 * Dispose.
 */
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

internal unsafe struct _LoreDependencyResolveBeginEventData
{
	private ulong root_count;

	public readonly ulong RootCount => root_count;
}

public sealed unsafe class LoreDependencyResolveBeginEventDataFFI : IDisposable
{
	private _LoreDependencyResolveBeginEventData* loreEvent;
	private bool disposed = false;

	private LoreDependencyResolveBeginEventDataFFI(_LoreDependencyResolveBeginEventData* input)
		=> loreEvent = input;

	internal static LoreDependencyResolveBeginEventDataFFI From(_LoreDependencyResolveBeginEventData* input) => new(input);

	private void VerifyPropertyAccess()
	{
		// Both a disposed wrapper and a null pointer fail here. Because nameof yields the bare
		// class name, the message reads "LoreEventFFI can be decoded only inside the event
		// callback handler."
		if (disposed || (nuint)loreEvent == 0)
			throw new ObjectDisposedException(nameof(LoreEvent) + "FFI can be decoded only inside the event callback handler.");
	}

	public ulong RootCount
	{
		get
		{
			VerifyPropertyAccess();
			return (*loreEvent).RootCount;
		}
	}

	public LoreDependencyResolveBeginEventData Clone()
	{
		VerifyPropertyAccess();

		return new()
		{
			RootCount = RootCount,
		};
	}

	public void Dispose() => disposed = true;
}

public sealed class LoreDependencyResolveBeginEventData : LoreEvent
{
	public ulong RootCount { get; set; }

    public LoreDependencyResolveBeginEventData()
		: base(LoreEventTag.DEPENDENCY_RESOLVE_BEGIN)
	{ }
}
