/*
 * Wraps a native dump-begin record made of a repository id and a revision hash. After its pointer
 * check, the FFI wrapper returns both in their native struct types. Clone converts each through
 * its Data member into the byte arrays of LoreRepositoryDumpBeginEventData, tagged
 * REPOSITORY_DUMP_BEGIN.
 */
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

internal unsafe struct _LoreRepositoryDumpBeginEventData
{
	/// <summary>
	/// The id comes before the hash in this layout. That order must match the record the pointer
	/// addresses, or Revision reads the wrong bytes.
	/// </summary>
	private LoreRepositoryId repository;
	private LoreHash revision;

	public readonly LoreRepositoryId Repository => repository;
	public readonly LoreHash Revision => revision;
}

public sealed unsafe class LoreRepositoryDumpBeginEventDataFFI : IDisposable
{
	private _LoreRepositoryDumpBeginEventData* loreEvent;
	private bool disposed = false;

	private LoreRepositoryDumpBeginEventDataFFI(_LoreRepositoryDumpBeginEventData* input)
		=> loreEvent = input;

	internal static LoreRepositoryDumpBeginEventDataFFI From(_LoreRepositoryDumpBeginEventData* input) => new(input);

	private void VerifyPropertyAccess()
	{
		if (disposed || (nuint)loreEvent == 0)
			throw new ObjectDisposedException(nameof(LoreEvent) + "FFI can be decoded only inside the event callback handler.");
	}

	public LoreRepositoryId Repository
	{
		get
		{
			VerifyPropertyAccess();
			return (*loreEvent).Repository;
		}
	}

	public LoreHash Revision
	{
		get
		{
			VerifyPropertyAccess();
			return (*loreEvent).Revision;
		}
	}

	public LoreRepositoryDumpBeginEventData Clone()
	{
		VerifyPropertyAccess();

		return new()
		{
			Repository = Repository.Data,
			Revision = Revision.Data,
		};
	}

	public void Dispose() => disposed = true;
}

public sealed class LoreRepositoryDumpBeginEventData : LoreEvent
{
	/// <summary>
	/// Both byte arrays start empty, so an event created directly rather than through Clone has
	/// zero-length identifiers.
	/// </summary>
	public byte[] Repository { get; set; } = [];

	public byte[] Revision { get; set; } = [];

    public LoreRepositoryDumpBeginEventData()
		: base(LoreEventTag.REPOSITORY_DUMP_BEGIN)
	{ }
}
