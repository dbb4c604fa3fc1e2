/*
 * Exposes a verify-state-end record that holds one hash, the healed staged state. The FFI wrapper
 * returns it as the native LoreHash after its check. Clone stores its Data bytes in a
 * LoreRepositoryVerifyStateEndEventData; an instance built without Clone holds an empty array.
 */
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

internal unsafe struct _LoreRepositoryVerifyStateEndEventData
{
	private LoreHash healed_staged_state;

	public readonly LoreHash HealedStagedState => healed_staged_state;
}

public sealed unsafe class LoreRepositoryVerifyStateEndEventDataFFI : IDisposable
{
	private _LoreRepositoryVerifyStateEndEventData* loreEvent;
	private bool disposed = false;

	private LoreRepositoryVerifyStateEndEventDataFFI(_LoreRepositoryVerifyStateEndEventData* input)
		=> loreEvent = input;

	internal static LoreRepositoryVerifyStateEndEventDataFFI From(_LoreRepositoryVerifyStateEndEventData* input) => new(input);

	private void VerifyPropertyAccess()
	{
		if (disposed || (nuint)loreEvent == 0)
			throw new ObjectDisposedException(nameof(LoreEvent) + "FFI can be decoded only inside the event callback handler.");
	}

	public LoreHash HealedStagedState
	{
		get
		{
			VerifyPropertyAccess();
			// Returns the hash struct by value, so the caller keeps a copy made at call time.
			// Calling this getter again after Dispose throws.
			return (*loreEvent).HealedStagedState;
		}
	}

	public LoreRepositoryVerifyStateEndEventData Clone()
	{
		VerifyPropertyAccess();

		return new()
		{
			HealedStagedState = HealedStagedState.Data,
		};
	}

	public void Dispose() => disposed = true;
}

public sealed class LoreRepositoryVerifyStateEndEventData : LoreEvent
{
	public byte[] HealedStagedState { get; set; } = [];

    public LoreRepositoryVerifyStateEndEventData()
		: base(LoreEventTag.REPOSITORY_VERIFY_STATE_END)
	{ }
}
