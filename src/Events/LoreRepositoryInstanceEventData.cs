/*
 * Exposes a repository-instance record: instance id, path, branch name, branch id, revision hash
 * and a stale marker. Getters on the FFI wrapper check the pointer, then decode strings, return
 * the id and hash structs as they are, and turn the stale byte into a bool. Clone converts the
 * three identifiers to byte arrays through Data and copies the rest into a
 * LoreRepositoryInstanceEventData.
 */
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

internal unsafe struct _LoreRepositoryInstanceEventData
{
	private LoreInstanceId instance_id;
	private LoreString path;
	private LoreString branch_name;
	private LoreBranchId branch;
	private LoreHash revision;
	private byte stale;

	public readonly LoreInstanceId InstanceId => instance_id;
	public readonly string Path => LoreString.ToNative(path);
	public readonly string BranchName => LoreString.ToNative(branch_name);
	public readonly LoreBranchId Branch => branch;
	public readonly LoreHash Revision => revision;
	/// <summary>
	/// Convert.ToBoolean treats any non-zero byte as true. For example, 0 gives false, while 1 and
	/// 255 both give true.
	/// </summary>
	public readonly bool Stale => Convert.ToBoolean(stale);
}

public sealed unsafe class LoreRepositoryInstanceEventDataFFI : IDisposable
{
	private _LoreRepositoryInstanceEventData* loreEvent;
	private bool disposed = false;

	private LoreRepositoryInstanceEventDataFFI(_LoreRepositoryInstanceEventData* input)
		=> loreEvent = input;

	internal static LoreRepositoryInstanceEventDataFFI From(_LoreRepositoryInstanceEventData* input) => new(input);

	private void VerifyPropertyAccess()
	{
		if (disposed || (nuint)loreEvent == 0)
			throw new ObjectDisposedException(nameof(LoreEvent) + "FFI can be decoded only inside the event callback handler.");
	}

	public LoreInstanceId InstanceId
	{
		get
		{
			VerifyPropertyAccess();
			return (*loreEvent).InstanceId;
		}
	}

	public string Path
	{
		get
		{
			VerifyPropertyAccess();
			return (*loreEvent).Path;
		}
	}

	public string BranchName
	{
		get
		{
			VerifyPropertyAccess();
			return (*loreEvent).BranchName;
		}
	}

	public LoreBranchId Branch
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

	public bool Stale
	{
		get
		{
			VerifyPropertyAccess();
			return (*loreEvent).Stale;
		}
	}

	public LoreRepositoryInstanceEventData Clone()
	{
		VerifyPropertyAccess();

		return new()
		{
			InstanceId = InstanceId.Data,
			Path = Path,
			BranchName = BranchName,
			Branch = Branch.Data,
			Revision = Revision.Data,
			Stale = Stale,
		};
	}

	public void Dispose() => disposed = true;
}

public sealed class LoreRepositoryInstanceEventData : LoreEvent
{
	/// <summary>
	/// Declared first in the managed class but last in the native struct. Managed property order
	/// has no effect on decoding, because Clone assigns each property by name.
	/// </summary>
	public bool Stale { get; set; }

	public byte[] InstanceId { get; set; } = [];

	public string Path { get; set; } = string.Empty;

	public string BranchName { get; set; } = string.Empty;

	public byte[] Branch { get; set; } = [];

	public byte[] Revision { get; set; } = [];

    public LoreRepositoryInstanceEventData()
		: base(LoreEventTag.REPOSITORY_INSTANCE)
	{ }
}
