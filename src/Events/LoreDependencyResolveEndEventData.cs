/*
 * Carries the resolved count of a dependency-resolve-end event from native memory into managed
 * code. The FFI wrapper holds a pointer and reads ResolvedCount straight from it on each access.
 * Clone snapshots that value into a LoreDependencyResolveEndEventData tagged
 * DEPENDENCY_RESOLVE_END.
 */
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

internal unsafe struct _LoreDependencyResolveEndEventData
{
	private ulong resolved_count;

	public readonly ulong ResolvedCount => resolved_count;
}

public sealed unsafe class LoreDependencyResolveEndEventDataFFI : IDisposable
{
	private _LoreDependencyResolveEndEventData* loreEvent;
	private bool disposed = false;

	private LoreDependencyResolveEndEventDataFFI(_LoreDependencyResolveEndEventData* input)
		=> loreEvent = input;

	internal static LoreDependencyResolveEndEventDataFFI From(_LoreDependencyResolveEndEventData* input) => new(input);

	private void VerifyPropertyAccess()
	{
		if (disposed || (nuint)loreEvent == 0)
			throw new ObjectDisposedException(nameof(LoreEvent) + "FFI can be decoded only inside the event callback handler.");
	}

	public ulong ResolvedCount
	{
		get
		{
			VerifyPropertyAccess();
			return (*loreEvent).ResolvedCount;
		}
	}

	public LoreDependencyResolveEndEventData Clone()
	{
		VerifyPropertyAccess();

		return new()
		{
			ResolvedCount = ResolvedCount,
		};
	}

	/// <summary>
	/// Dispose only sets the flag so that later reads throw. It frees no memory and leaves the
	/// pointer as it was.
	/// </summary>
	public void Dispose() => disposed = true;
}

public sealed class LoreDependencyResolveEndEventData : LoreEvent
{
	public ulong ResolvedCount { get; set; }

    public LoreDependencyResolveEndEventData()
		: base(LoreEventTag.DEPENDENCY_RESOLVE_END)
	{ }
}
