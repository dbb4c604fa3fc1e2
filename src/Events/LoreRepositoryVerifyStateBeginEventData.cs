/*
 * Carries the lone uint of a verify-state-begin record from native memory to managed code. The
 * wrapper gates every read on its disposed flag and its pointer. Clone copies the value into a
 * LoreRepositoryVerifyStateBeginEventData tagged REPOSITORY_VERIFY_STATE_BEGIN.
 */
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

internal unsafe struct _LoreRepositoryVerifyStateBeginEventData
{
	private uint _unused;

	public readonly uint Unused => _unused;
}

public sealed unsafe class LoreRepositoryVerifyStateBeginEventDataFFI : IDisposable
{
	private _LoreRepositoryVerifyStateBeginEventData* loreEvent;
	private bool disposed = false;

	private LoreRepositoryVerifyStateBeginEventDataFFI(_LoreRepositoryVerifyStateBeginEventData* input)
		=> loreEvent = input;

	internal static LoreRepositoryVerifyStateBeginEventDataFFI From(_LoreRepositoryVerifyStateBeginEventData* input) => new(input);

	private void VerifyPropertyAccess()
	{
		if (disposed || (nuint)loreEvent == 0)
			throw new ObjectDisposedException(nameof(LoreEvent) + "FFI can be decoded only inside the event callback handler.");
	}

	public uint Unused
	{
		get
		{
			VerifyPropertyAccess();
			return (*loreEvent).Unused;
		}
	}

	public LoreRepositoryVerifyStateBeginEventData Clone()
	{
		VerifyPropertyAccess();

		return new()
		{
			Unused = Unused,
		};
	}

	/// <summary>
	/// Sets the flag without touching the pointer, so disposal is enforced only by the check in
	/// VerifyPropertyAccess.
	/// </summary>
	public void Dispose() => disposed = true;
}

public sealed class LoreRepositoryVerifyStateBeginEventData : LoreEvent
{
	public uint Unused { get; set; }

    public LoreRepositoryVerifyStateBeginEventData()
		: base(LoreEventTag.REPOSITORY_VERIFY_STATE_BEGIN)
	{ }
}
