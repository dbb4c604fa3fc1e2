/*
 * Exposes the result of a repository configuration lookup: a key and its value, both stored
 * natively as LoreString. The wrapper decodes each string on demand, after checking that it is
 * neither disposed nor holding a null pointer. Clone produces a LoreRepositoryConfigGetEventData
 * that holds plain managed strings.
 */
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

internal unsafe struct _LoreRepositoryConfigGetEventData
{
	private LoreString key;
	private LoreString value;

	public readonly string Key => LoreString.ToNative(key);
	public readonly string Value => LoreString.ToNative(value);
}

public sealed unsafe class LoreRepositoryConfigGetEventDataFFI : IDisposable
{
	private _LoreRepositoryConfigGetEventData* loreEvent;
	private bool disposed = false;

	private LoreRepositoryConfigGetEventDataFFI(_LoreRepositoryConfigGetEventData* input)
		=> loreEvent = input;

	internal static LoreRepositoryConfigGetEventDataFFI From(_LoreRepositoryConfigGetEventData* input) => new(input);

	private void VerifyPropertyAccess()
	{
		// The disposed flag is tested first, so a disposed wrapper throws even when its pointer is
		// non-null.
		if (disposed || (nuint)loreEvent == 0)
			throw new ObjectDisposedException(nameof(LoreEvent) + "FFI can be decoded only inside the event callback handler.");
	}

	public string Key
	{
		get
		{
			VerifyPropertyAccess();
			return (*loreEvent).Key;
		}
	}

	public string Value
	{
		get
		{
			VerifyPropertyAccess();
			return (*loreEvent).Value;
		}
	}

	public LoreRepositoryConfigGetEventData Clone()
	{
		VerifyPropertyAccess();

		return new()
		{
			Key = Key,
			Value = Value,
		};
	}

	public void Dispose() => disposed = true;
}

public sealed class LoreRepositoryConfigGetEventData : LoreEvent
{
	/// <summary>
	/// Key and Value default to empty strings, so an instance built directly rather than through
	/// Clone still has non-null text.
	/// </summary>
	public string Key { get; set; } = string.Empty;

	public string Value { get; set; } = string.Empty;

    public LoreRepositoryConfigGetEventData()
		: base(LoreEventTag.REPOSITORY_CONFIG_GET)
	{ }
}
