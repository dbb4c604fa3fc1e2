/*
 * Moves a clone-end record, made of a branch name, a revision hash and a count structure, from
 * native memory into a managed event. The FFI wrapper returns the hash and the count as their
 * native struct types. Clone turns the hash into the byte array held by
 * LoreRepositoryCloneEndEventData through its Data member. It keeps Count as the same
 * LoreRepositoryCloneCountData type.
 */
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

internal unsafe struct _LoreRepositoryCloneEndEventData
{
	private LoreString branch;
	private LoreHash revision;
	private LoreRepositoryCloneCountData count;

	public readonly string Branch => LoreString.ToNative(branch);
	public readonly LoreHash Revision => revision;
	/// <summary>
	/// Returning the struct by value gives the caller a copy taken at call time, not a view into
	/// the pointed-to memory.
	/// </summary>
	public readonly LoreRepositoryCloneCountData Count => count;
}

public sealed unsafe class LoreRepositoryCloneEndEventDataFFI : IDisposable
{
	private _LoreRepositoryCloneEndEventData* loreEvent;
	private bool disposed = false;

	private LoreRepositoryCloneEndEventDataFFI(_LoreRepositoryCloneEndEventData* input)
		=> loreEvent = input;

	internal static LoreRepositoryCloneEndEventDataFFI From(_LoreRepositoryCloneEndEventData* input) => new(input);

	private void VerifyPropertyAccess()
	{
		if (disposed || (nuint)loreEvent == 0)
			throw new ObjectDisposedException(nameof(LoreEvent) + "FFI can be decoded only inside the event callback handler.");
	}

	public string Branch
	{
		get
		{
			VerifyPropertyAccess();
			return (*loreEvent).Branch;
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

	public LoreRepositoryCloneCountData Count
	{
		get
		{
			VerifyPropertyAccess();
			return (*loreEvent).Count;
		}
	}

	public LoreRepositoryCloneEndEventData Clone()
	{
		VerifyPropertyAccess();

		// Revision is stored as a byte array in the managed event, so the hash is taken through
		// its Data member. Count needs no conversion because both sides use
		// LoreRepositoryCloneCountData.
		return new()
		{
			Branch = Branch,
			Revision = Revision.Data,
			Count = Count,
		};
	}

	public void Dispose() => disposed = true;
}

public sealed class LoreRepositoryCloneEndEventData : LoreEvent
{
	public string Branch { get; set; } = string.Empty;

	public byte[] Revision { get; set; } = [];

	public LoreRepositoryCloneCountData Count { get; set; }

    public LoreRepositoryCloneEndEventData()
		: base(LoreEventTag.REPOSITORY_CLONE_END)
	{ }
}
