/*
 * Decodes one entry of a repository listing: an id plus a name. The FFI wrapper returns the id as
 * its native struct and the name as a freshly converted string, each after the pointer check.
 * Clone turns the id into bytes through Data and builds a LoreRepositoryListEntryEventData tagged
 * REPOSITORY_LIST_ENTRY.
 */
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

internal unsafe struct _LoreRepositoryListEntryEventData
{
	private LoreRepositoryId id;
	private LoreString name;

	public readonly LoreRepositoryId Id => id;
	public readonly string Name => LoreString.ToNative(name);
}

public sealed unsafe class LoreRepositoryListEntryEventDataFFI : IDisposable
{
	private _LoreRepositoryListEntryEventData* loreEvent;
	private bool disposed = false;

	private LoreRepositoryListEntryEventDataFFI(_LoreRepositoryListEntryEventData* input)
		=> loreEvent = input;

	internal static LoreRepositoryListEntryEventDataFFI From(_LoreRepositoryListEntryEventData* input) => new(input);

	private void VerifyPropertyAccess()
	{
		if (disposed || (nuint)loreEvent == 0)
			throw new ObjectDisposedException(nameof(LoreEvent) + "FFI can be decoded only inside the event callback handler.");
	}

	public LoreRepositoryId Id
	{
		get
		{
			VerifyPropertyAccess();
			return (*loreEvent).Id;
		}
	}

	public string Name
	{
		get
		{
			VerifyPropertyAccess();
			return (*loreEvent).Name;
		}
	}

	public LoreRepositoryListEntryEventData Clone()
	{
		VerifyPropertyAccess();

		return new()
		{
			Id = Id.Data,
			Name = Name,
		};
	}

	/// <summary>
	/// Only flips the flag, so calling it twice does no harm. After it, property reads and Clone
	/// throw ObjectDisposedException.
	/// </summary>
	public void Dispose() => disposed = true;
}

public sealed class LoreRepositoryListEntryEventData : LoreEvent
{
	public byte[] Id { get; set; } = [];

	public string Name { get; set; } = string.Empty;

    public LoreRepositoryListEntryEventData()
		: base(LoreEventTag.REPOSITORY_LIST_ENTRY)
	{ }
}
