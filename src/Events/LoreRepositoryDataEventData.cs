/*
 * Maps a native repository-description record into managed form. The record holds a remote URL, an
 * id, a name, a description, a default branch id and name, a creator and a created value. On the
 * FFI wrapper, strings are decoded through LoreString.ToNative and ids stay in their native struct
 * types. Each getter checks the pointer before reading. Clone flattens the ids into byte arrays
 * through their Data members and produces a LoreRepositoryDataEventData tagged REPOSITORY_DATA.
 */
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

internal unsafe struct _LoreRepositoryDataEventData
{
	/// <summary>
	/// These eight fields are read in declaration order at sequential offsets. Inserting or
	/// reordering any of them misaligns every field after it, down to created at the end.
	/// </summary>
	private LoreString remote_url;
	private LoreRepositoryId id;
	private LoreString name;
	private LoreString description;
	private LoreBranchId default_branch;
	private LoreString default_branch_name;
	private LoreString creator;
	/// <summary>
	/// Kept as a raw ulong. No unit conversion is applied on read or in Clone, so callers get the
	/// native number as it is.
	/// </summary>
	private ulong created;

	public readonly string RemoteUrl => LoreString.ToNative(remote_url);
	public readonly LoreRepositoryId Id => id;
	public readonly string Name => LoreString.ToNative(name);
	public readonly string Description => LoreString.ToNative(description);
	public readonly LoreBranchId DefaultBranch => default_branch;
	public readonly string DefaultBranchName => LoreString.ToNative(default_branch_name);
	public readonly string Creator => LoreString.ToNative(creator);
	public readonly ulong Created => created;
}

public sealed unsafe class LoreRepositoryDataEventDataFFI : IDisposable
{
	private _LoreRepositoryDataEventData* loreEvent;
	private bool disposed = false;

	private LoreRepositoryDataEventDataFFI(_LoreRepositoryDataEventData* input)
		=> loreEvent = input;

	internal static LoreRepositoryDataEventDataFFI From(_LoreRepositoryDataEventData* input) => new(input);

	private void VerifyPropertyAccess()
	{
		if (disposed || (nuint)loreEvent == 0)
			throw new ObjectDisposedException(nameof(LoreEvent) + "FFI can be decoded only inside the event callback handler.");
	}

	public string RemoteUrl
	{
		get
		{
			VerifyPropertyAccess();
			// Decoded anew on each access, so reading RemoteUrl twice performs two conversions.
			return (*loreEvent).RemoteUrl;
		}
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

	public string Description
	{
		get
		{
			VerifyPropertyAccess();
			return (*loreEvent).Description;
		}
	}

	public LoreBranchId DefaultBranch
	{
		get
		{
			VerifyPropertyAccess();
			return (*loreEvent).DefaultBranch;
		}
	}

	public string DefaultBranchName
	{
		get
		{
			VerifyPropertyAccess();
			return (*loreEvent).DefaultBranchName;
		}
	}

	public string Creator
	{
		get
		{
			VerifyPropertyAccess();
			return (*loreEvent).Creator;
		}
	}

	public ulong Created
	{
		get
		{
			VerifyPropertyAccess();
			return (*loreEvent).Created;
		}
	}

	public LoreRepositoryDataEventData Clone()
	{
		// Checked once here and again inside each getter used below, so a disposed wrapper throws
		// before any field is converted.
		VerifyPropertyAccess();

		// Id and DefaultBranch change type here, from their native id structs to byte arrays
		// through Data. The five strings and Created pass through unchanged.
		return new()
		{
			RemoteUrl = RemoteUrl,
			Id = Id.Data,
			Name = Name,
			Description = Description,
			DefaultBranch = DefaultBranch.Data,
			DefaultBranchName = DefaultBranchName,
			Creator = Creator,
			Created = Created,
		};
	}

	public void Dispose() => disposed = true;
}

public sealed class LoreRepositoryDataEventData : LoreEvent
{
	public string RemoteUrl { get; set; } = string.Empty;

	public byte[] Id { get; set; } = [];

	public string Name { get; set; } = string.Empty;

	public string Description { get; set; } = string.Empty;

	public byte[] DefaultBranch { get; set; } = [];

	public string DefaultBranchName { get; set; } = string.Empty;

	public string Creator { get; set; } = string.Empty;

	public ulong Created { get; set; }

    public LoreRepositoryDataEventData()
		: base(LoreEventTag.REPOSITORY_DATA)
	{ }
}
