/*
 * Value structs that mirror records in unmanaged memory. Each keeps private fields in declaration
 * order and exposes them through properties that translate the raw form. One-byte fields read as
 * bool through Convert. LoreString, LoreBytes and LoreHashArray fields read as managed strings,
 * byte arrays and arrays of byte arrays through their ToNative. The setters for those converted
 * members dispose the old value before storing the new one. Dispose forwards to the disposable
 * members it lists, and structs holding only numbers have an empty Dispose. The storage item
 * structs are written as raw values into unmanaged memory by the array wrappers, so their field
 * order and field types set the layout there.
 */
using System.Runtime.ConstrainedExecution;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types;

/// <summary>
/// Clone on this type and on the structs below returns a shallow copy. The copy shares any
/// unmanaged strings, byte buffers and handles, so disposing either the original or the clone
/// releases them for both. LoreBranchDiffNodeData, LoreBranchSwitchData and
/// LoreRevisionTreeRootInfoData are the exception: their clone gets its own string.
/// </summary>
public struct LoreAddress : IDisposable
{
	/// <summary>
	/// Declaration order fixes the sequential layout. Reordering hash and context changes how every
	/// storage item that embeds an address looks in unmanaged memory.
	/// </summary>
	LoreHash hash;
	LoreContext context;

	/// <summary>
	/// These setters store the new value without disposing the old one, unlike the string and
	/// byte-array setters further down. The replaced value stays the responsibility of whoever
	/// holds it.
	/// </summary>
	public LoreHash Hash { get { return this.hash; } set { this.hash = value; } }
	public LoreContext Context { get { return this.context; } set { this.context = value; } }

	public LoreAddress Clone ()
	{
		return this;
	}

	/// <summary>
	/// Structs that embed an address reach this through their own Dispose, so the hash and context
	/// are released along with the outer item.
	/// </summary>
	public void Dispose ()
	{
		this.hash.Dispose();
		this.context.Dispose();
	}
}

public struct LoreBranchPoint : IDisposable
{
	LoreBranchId branch;
	LoreHash revision;

	public LoreBranchId Branch { get { return this.branch; } set { this.branch = value; } }
	public LoreHash Revision { get { return this.revision; } set { this.revision = value; } }

	public LoreBranchPoint Clone ()
	{
		return this;
	}

	/// <summary>
	/// Releases both members. Since Clone returns the same values, disposing a clone releases them
	/// for the original as well.
	/// </summary>
	public void Dispose ()
	{
		this.branch.Dispose();
		this.revision.Dispose();
	}
}

public struct LoreBranchDiffNodeData : IDisposable
{
	LoreFileAction action;
	LoreString path;
	/// <summary>
	/// Kept as a byte so the field has a fixed one-byte size in the layout; the property maps it to
	/// bool.
	/// </summary>
	byte automerged;

	public LoreFileAction Action { get { return this.action; } set { this.action = value; } }
	/// <summary>
	/// Each get builds a new managed string from the stored one. The setter disposes the current
	/// string first, so an earlier shallow copy is left holding the released string.
	/// </summary>
	public string Path { get { return LoreString.ToNative(this.path); } set { this.path.Dispose(); this.path = (LoreString)value; } }
	/// <summary>
	/// Convert.ToBoolean treats any nonzero byte as true, so a raw 2 reads as true. Writing true
	/// stores 1, and writing false stores 0.
	/// </summary>
	public bool Automerged { get { return Convert.ToBoolean(this.automerged); } set { this.automerged = Convert.ToByte(value); } }

	public LoreBranchDiffNodeData Clone ()
	{
		// The copy gets its own string, so it stays readable once the event's memory is gone.
		var clone = this;
		clone.path = (LoreString)this.Path;
		return clone;
	}

	public void Dispose ()
	{
		// Only path is released; action is left as it is.
		this.path.Dispose();
	}
}

public struct LoreBranchSwitchData : IDisposable
{
	LoreBranchId id;
	LoreString name;
	LoreHash latest_local;
	LoreHash latest_remote;
	LoreHash revision;
	LoreBranchLocation location;

	public LoreBranchId Id { get { return this.id; } set { this.id = value; } }
	public string Name { get { return LoreString.ToNative(this.name); } set { this.name.Dispose(); this.name = (LoreString)value; } }
	public LoreHash LatestLocal { get { return this.latest_local; } set { this.latest_local = value; } }
	public LoreHash LatestRemote { get { return this.latest_remote; } set { this.latest_remote = value; } }
	public LoreHash Revision { get { return this.revision; } set { this.revision = value; } }
	public LoreBranchLocation Location { get { return this.location; } set { this.location = value; } }

	/// <summary>
	/// Only name is rebuilt. id, the three hashes and location are copied as they are, so those
	/// members stay shared with the original.
	/// </summary>
	public LoreBranchSwitchData Clone ()
	{
		// The copy gets its own string, so it stays readable once the event's memory is gone.
		var clone = this;
		clone.name = (LoreString)this.Name;
		return clone;
	}

	public void Dispose ()
	{
		// Location is not disposed; the other five members are.
		this.id.Dispose();
		this.name.Dispose();
		this.latest_local.Dispose();
		this.latest_remote.Dispose();
		this.revision.Dispose();
	}
}

public struct LoreFileResetCountData : IDisposable
{
	ulong directory_reset_count;
	ulong directory_delete_count;
	ulong file_reset_count;
	ulong file_delete_count;

	public ulong DirectoryResetCount { get { return this.directory_reset_count; } set { this.directory_reset_count = value; } }
	public ulong DirectoryDeleteCount { get { return this.directory_delete_count; } set { this.directory_delete_count = value; } }
	public ulong FileResetCount { get { return this.file_reset_count; } set { this.file_reset_count = value; } }
	public ulong FileDeleteCount { get { return this.file_delete_count; } set { this.file_delete_count = value; } }

	public LoreFileResetCountData Clone ()
	{
		return this;
	}

	/// <summary>
	/// The struct holds only counters, so there is nothing to release.
	/// </summary>
	public void Dispose ()
	{
	}
}

public struct LoreFileStageCountData : IDisposable
{
	ulong directory_modify_count;
	ulong directory_add_count;
	ulong directory_delete_count;
	ulong directory_move_count;
	ulong file_modify_count;
	ulong file_add_count;
	ulong file_delete_count;
	ulong file_move_count;
	/// <summary>
	/// total_count is stored as given. Nothing here derives it from, or checks it against, the
	/// eight other counts.
	/// </summary>
	ulong total_count;

	public ulong DirectoryModifyCount { get { return this.directory_modify_count; } set { this.directory_modify_count = value; } }
	public ulong DirectoryAddCount { get { return this.directory_add_count; } set { this.directory_add_count = value; } }
	public ulong DirectoryDeleteCount { get { return this.directory_delete_count; } set { this.directory_delete_count = value; } }
	public ulong DirectoryMoveCount { get { return this.directory_move_count; } set { this.directory_move_count = value; } }
	public ulong FileModifyCount { get { return this.file_modify_count; } set { this.file_modify_count = value; } }
	public ulong FileAddCount { get { return this.file_add_count; } set { this.file_add_count = value; } }
	public ulong FileDeleteCount { get { return this.file_delete_count; } set { this.file_delete_count = value; } }
	public ulong FileMoveCount { get { return this.file_move_count; } set { this.file_move_count = value; } }
	public ulong TotalCount { get { return this.total_count; } set { this.total_count = value; } }

	public LoreFileStageCountData Clone ()
	{
		return this;
	}

	/// <summary>
	/// Numbers only, so Dispose is empty.
	/// </summary>
	public void Dispose ()
	{
	}
}

public struct LoreFileUnstageCountData : IDisposable
{
	ulong directory_unstaged_count;
	ulong directory_discarded_count;
	ulong file_unstaged_count;
	ulong file_discarded_count;
	/// <summary>
	/// total_count is its own field, and nothing here ties it to the four other counts.
	/// </summary>
	ulong total_count;

	public ulong DirectoryUnstagedCount { get { return this.directory_unstaged_count; } set { this.directory_unstaged_count = value; } }
	public ulong DirectoryDiscardedCount { get { return this.directory_discarded_count; } set { this.directory_discarded_count = value; } }
	public ulong FileUnstagedCount { get { return this.file_unstaged_count; } set { this.file_unstaged_count = value; } }
	public ulong FileDiscardedCount { get { return this.file_discarded_count; } set { this.file_discarded_count = value; } }
	public ulong TotalCount { get { return this.total_count; } set { this.total_count = value; } }

	public LoreFileUnstageCountData Clone ()
	{
		return this;
	}

	public void Dispose ()
	{
	}
}

/// <summary>
/// The three fields are plain numbers with no conversion, so Clone and Dispose have nothing to
/// manage.
/// </summary>
public struct LoreFragment : IDisposable
{
	uint flags;
	uint size_payload;
	ulong size_content;

	public uint Flags { get { return this.flags; } set { this.flags = value; } }
	public uint SizePayload { get { return this.size_payload; } set { this.size_payload = value; } }
	public ulong SizeContent { get { return this.size_content; } set { this.size_content = value; } }

	public LoreFragment Clone ()
	{
		return this;
	}

	public void Dispose ()
	{
	}
}

public struct LoreRepositoryCloneCountData : IDisposable
{
	ulong file_complete;
	ulong file_retain;
	ulong file_replace;
	ulong file_count;
	ulong file_inflight;
	ulong fragment_inflight;
	/// <summary>
	/// bytes_transferred and bytes_total are independent fields. No ratio or bound between them is
	/// enforced here.
	/// </summary>
	ulong bytes_transferred;
	ulong bytes_total;
	byte discovery_complete;

	public ulong FileComplete { get { return this.file_complete; } set { this.file_complete = value; } }
	public ulong FileRetain { get { return this.file_retain; } set { this.file_retain = value; } }
	public ulong FileReplace { get { return this.file_replace; } set { this.file_replace = value; } }
	public ulong FileCount { get { return this.file_count; } set { this.file_count = value; } }
	public ulong FileInflight { get { return this.file_inflight; } set { this.file_inflight = value; } }
	public ulong FragmentInflight { get { return this.fragment_inflight; } set { this.fragment_inflight = value; } }
	public ulong BytesTransferred { get { return this.bytes_transferred; } set { this.bytes_transferred = value; } }
	public ulong BytesTotal { get { return this.bytes_total; } set { this.bytes_total = value; } }
	/// <summary>
	/// Same byte-to-bool mapping as the other flags: any nonzero byte reads as true.
	/// </summary>
	public bool DiscoveryComplete { get { return Convert.ToBoolean(this.discovery_complete); } set { this.discovery_complete = Convert.ToByte(value); } }

	public LoreRepositoryCloneCountData Clone ()
	{
		return this;
	}

	public void Dispose ()
	{
	}
}

public struct LoreRevisionCommitCountData : IDisposable
{
	ulong directory_count;
	ulong directory_total;
	ulong file_count;
	ulong file_total;
	ulong directory_delete_count;
	ulong file_modify_count;
	ulong file_delete_count;
	ulong bytes_transferred;
	ulong bytes_total;
	/// <summary>
	/// The same one-byte flag layout as in the clone counts.
	/// </summary>
	byte discovery_complete;

	public ulong DirectoryCount { get { return this.directory_count; } set { this.directory_count = value; } }
	public ulong DirectoryTotal { get { return this.directory_total; } set { this.directory_total = value; } }
	public ulong FileCount { get { return this.file_count; } set { this.file_count = value; } }
	public ulong FileTotal { get { return this.file_total; } set { this.file_total = value; } }
	public ulong DirectoryDeleteCount { get { return this.directory_delete_count; } set { this.directory_delete_count = value; } }
	public ulong FileModifyCount { get { return this.file_modify_count; } set { this.file_modify_count = value; } }
	public ulong FileDeleteCount { get { return this.file_delete_count; } set { this.file_delete_count = value; } }
	public ulong BytesTransferred { get { return this.bytes_transferred; } set { this.bytes_transferred = value; } }
	public ulong BytesTotal { get { return this.bytes_total; } set { this.bytes_total = value; } }
	public bool DiscoveryComplete { get { return Convert.ToBoolean(this.discovery_complete); } set { this.discovery_complete = Convert.ToByte(value); } }

	public LoreRevisionCommitCountData Clone ()
	{
		return this;
	}

	public void Dispose ()
	{
	}
}

public struct LoreRevisionTreeRootInfoData : IDisposable
{
	byte is_root;
	LoreHashArray parent;
	long creation_timestamp;
	LoreString author_identity;
	uint metadata_key_count;

	public bool IsRoot { get { return Convert.ToBoolean(this.is_root); } set { this.is_root = Convert.ToByte(value); } }
	/// <summary>
	/// Each get converts the whole hash array into a new byte[][]. The setter disposes the current
	/// array before storing the converted value.
	/// </summary>
	public byte[][] Parent { get { return LoreHashArray.ToNative(this.parent); } set { this.parent.Dispose(); this.parent = (LoreHashArray)value; } }
	public long CreationTimestamp { get { return this.creation_timestamp; } set { this.creation_timestamp = value; } }
	public string AuthorIdentity { get { return LoreString.ToNative(this.author_identity); } set { this.author_identity.Dispose(); this.author_identity = (LoreString)value; } }
	public uint MetadataKeyCount { get { return this.metadata_key_count; } set { this.metadata_key_count = value; } }

	/// <summary>
	/// Only author_identity is rebuilt. parent is copied as it is and stays shared with the
	/// original.
	/// </summary>
	public LoreRevisionTreeRootInfoData Clone ()
	{
		// The copy gets its own string, so it stays readable once the event's memory is gone.
		var clone = this;
		clone.author_identity = (LoreString)this.AuthorIdentity;
		return clone;
	}

	public void Dispose ()
	{
		// Both the hash array and the author string are released; the flag, timestamp and key
		// count are plain values.
		this.parent.Dispose();
		this.author_identity.Dispose();
	}
}

public struct LoreStorageRemoteConfig : IDisposable
{
	LoreString remote_url;

	/// <summary>
	/// The setter disposes the current URL before storing the new one. Clone does not rebuild it,
	/// so a clone and its original share one string.
	/// </summary>
	public string RemoteUrl { get { return LoreString.ToNative(this.remote_url); } set { this.remote_url.Dispose(); this.remote_url = (LoreString)value; } }

	public LoreStorageRemoteConfig Clone ()
	{
		return this;
	}

	public void Dispose ()
	{
		this.remote_url.Dispose();
	}
}

public struct LoreStoragePutItem : IDisposable
{
	ulong id;
	LorePartition partition;
	LoreContext context;
	LoreBytes data;
	byte remote_write;
	byte local_cache;
	ulong fixed_size_chunk;

	public ulong Id { get { return this.id; } set { this.id = value; } }
	public LorePartition Partition { get { return this.partition; } set { this.partition = value; } }
	public LoreContext Context { get { return this.context; } set { this.context = value; } }
	/// <summary>
	/// Each get builds a byte[] from the stored bytes through LoreBytes.ToNative. The setter
	/// disposes the current buffer first.
	/// </summary>
	public byte[] Data { get { return LoreBytes.ToNative(this.data); } set { this.data.Dispose(); this.data = (LoreBytes)value; } }
	public bool RemoteWrite { get { return Convert.ToBoolean(this.remote_write); } set { this.remote_write = Convert.ToByte(value); } }
	public bool LocalCache { get { return Convert.ToBoolean(this.local_cache); } set { this.local_cache = Convert.ToByte(value); } }
	public ulong FixedSizeChunk { get { return this.fixed_size_chunk; } set { this.fixed_size_chunk = value; } }

	public LoreStoragePutItem Clone ()
	{
		return this;
	}

	public void Dispose ()
	{
		// id, the two flags and fixed_size_chunk are plain values. Only partition, context and
		// data are released.
		this.partition.Dispose();
		this.context.Dispose();
		this.data.Dispose();
	}
}

public struct LoreStorageGetItem : IDisposable
{
	ulong id;
	LorePartition partition;
	LoreAddress address;
	byte streaming;
	byte local_cache;

	public ulong Id { get { return this.id; } set { this.id = value; } }
	public LorePartition Partition { get { return this.partition; } set { this.partition = value; } }
	public LoreAddress Address { get { return this.address; } set { this.address = value; } }
	public bool Streaming { get { return Convert.ToBoolean(this.streaming); } set { this.streaming = Convert.ToByte(value); } }
	public bool LocalCache { get { return Convert.ToBoolean(this.local_cache); } set { this.local_cache = Convert.ToByte(value); } }

	public LoreStorageGetItem Clone ()
	{
		return this;
	}

	public void Dispose ()
	{
		// Disposing address goes on to dispose its hash and context.
		this.partition.Dispose();
		this.address.Dispose();
	}
}

public struct LoreStorageGetMetadataItem : IDisposable
{
	ulong id;
	LorePartition partition;
	LoreAddress address;

	public ulong Id { get { return this.id; } set { this.id = value; } }
	public LorePartition Partition { get { return this.partition; } set { this.partition = value; } }
	public LoreAddress Address { get { return this.address; } set { this.address = value; } }

	public LoreStorageGetMetadataItem Clone ()
	{
		return this;
	}

	public void Dispose ()
	{
		this.partition.Dispose();
		this.address.Dispose();
	}
}

/// <summary>
/// These are the elements the obliterate array wrapper stores. Its Dispose calls this Dispose for
/// each of them, releasing partition and address.
/// </summary>
public struct LoreStorageObliterateItem : IDisposable
{
	ulong id;
	LorePartition partition;
	LoreAddress address;

	public ulong Id { get { return this.id; } set { this.id = value; } }
	public LorePartition Partition { get { return this.partition; } set { this.partition = value; } }
	public LoreAddress Address { get { return this.address; } set { this.address = value; } }

	public LoreStorageObliterateItem Clone ()
	{
		return this;
	}

	public void Dispose ()
	{
		this.partition.Dispose();
		this.address.Dispose();
	}
}

public struct LoreStorageCopyItem : IDisposable
{
	ulong id;
	LorePartition source_partition;
	LorePartition target_partition;
	LoreAddress source_address;
	LoreContext target_context;

	public ulong Id { get { return this.id; } set { this.id = value; } }
	public LorePartition SourcePartition { get { return this.source_partition; } set { this.source_partition = value; } }
	public LorePartition TargetPartition { get { return this.target_partition; } set { this.target_partition = value; } }
	public LoreAddress SourceAddress { get { return this.source_address; } set { this.source_address = value; } }
	public LoreContext TargetContext { get { return this.target_context; } set { this.target_context = value; } }

	public LoreStorageCopyItem Clone ()
	{
		return this;
	}

	public void Dispose ()
	{
		// All four disposable members are released. Because the source address is disposed, its
		// hash and context go too.
		this.source_partition.Dispose();
		this.target_partition.Dispose();
		this.source_address.Dispose();
		this.target_context.Dispose();
	}
}

public struct LoreStoragePutFileItem : IDisposable
{
	ulong id;
	LorePartition partition;
	LoreContext context;
	LoreString path;
	byte remote_write;
	byte local_cache;
	ulong fixed_size_chunk;

	public ulong Id { get { return this.id; } set { this.id = value; } }
	public LorePartition Partition { get { return this.partition; } set { this.partition = value; } }
	public LoreContext Context { get { return this.context; } set { this.context = value; } }
	/// <summary>
	/// Like the other string setters, this disposes the current path before storing the new one.
	/// </summary>
	public string Path { get { return LoreString.ToNative(this.path); } set { this.path.Dispose(); this.path = (LoreString)value; } }
	public bool RemoteWrite { get { return Convert.ToBoolean(this.remote_write); } set { this.remote_write = Convert.ToByte(value); } }
	public bool LocalCache { get { return Convert.ToBoolean(this.local_cache); } set { this.local_cache = Convert.ToByte(value); } }
	public ulong FixedSizeChunk { get { return this.fixed_size_chunk; } set { this.fixed_size_chunk = value; } }

	public LoreStoragePutFileItem Clone ()
	{
		return this;
	}

	public void Dispose ()
	{
		// This mirrors LoreStoragePutItem but carries a path string where that struct carries a
		// byte buffer, so path is released here in place of data.
		this.partition.Dispose();
		this.context.Dispose();
		this.path.Dispose();
	}
}

public struct LoreStorageGetFileItem : IDisposable
{
	ulong id;
	LorePartition partition;
	LoreAddress address;
	LoreString path;
	byte local_cache;

	public ulong Id { get { return this.id; } set { this.id = value; } }
	public LorePartition Partition { get { return this.partition; } set { this.partition = value; } }
	public LoreAddress Address { get { return this.address; } set { this.address = value; } }
	public string Path { get { return LoreString.ToNative(this.path); } set { this.path.Dispose(); this.path = (LoreString)value; } }
	public bool LocalCache { get { return Convert.ToBoolean(this.local_cache); } set { this.local_cache = Convert.ToByte(value); } }

	public LoreStorageGetFileItem Clone ()
	{
		return this;
	}

	public void Dispose ()
	{
		// The address is disposed through its own Dispose, followed by the path string.
		this.partition.Dispose();
		this.address.Dispose();
		this.path.Dispose();
	}
}

public struct LoreStorageUploadItem : IDisposable
{
	ulong id;
	LorePartition partition;
	LoreAddress address;

	public ulong Id { get { return this.id; } set { this.id = value; } }
	public LorePartition Partition { get { return this.partition; } set { this.partition = value; } }
	public LoreAddress Address { get { return this.address; } set { this.address = value; } }

	public LoreStorageUploadItem Clone ()
	{
		return this;
	}

	public void Dispose ()
	{
		// These items are stored and disposed by the upload array wrapper.
		this.partition.Dispose();
		this.address.Dispose();
	}
}

public struct LoreLogConfig : IDisposable
{
	byte file;
	byte file_rolling;
	LoreString file_path;
	LoreString file_prefix;
	LoreLogLevel level;
	uint categories;
	uint file_max_size;
	uint file_max_count;

	public bool File { get { return Convert.ToBoolean(this.file); } set { this.file = Convert.ToByte(value); } }
	public bool FileRolling { get { return Convert.ToBoolean(this.file_rolling); } set { this.file_rolling = Convert.ToByte(value); } }
	/// <summary>
	/// Both path setters dispose the current string before storing the converted value.
	/// </summary>
	public string FilePath { get { return LoreString.ToNative(this.file_path); } set { this.file_path.Dispose(); this.file_path = (LoreString)value; } }
	public string FilePrefix { get { return LoreString.ToNative(this.file_prefix); } set { this.file_prefix.Dispose(); this.file_prefix = (LoreString)value; } }
	public LoreLogLevel Level { get { return this.level; } set { this.level = value; } }
	public uint Categories { get { return this.categories; } set { this.categories = value; } }
	public uint FileMaxSize { get { return this.file_max_size; } set { this.file_max_size = value; } }
	public uint FileMaxCount { get { return this.file_max_count; } set { this.file_max_count = value; } }

	public LoreLogConfig Clone ()
	{
		return this;
	}

	public void Dispose ()
	{
		// Only the two strings are released. The flags, level and numeric limits are plain values.
		this.file_path.Dispose();
		this.file_prefix.Dispose();
	}
}

public struct LoreRevisionTree : IDisposable
{
	/// <summary>
	/// The struct holds only a numeric handle id.
	/// </summary>
	ulong handle_id;

	public ulong HandleId { get { return this.handle_id; } set { this.handle_id = value; } }

	public LoreRevisionTree Clone ()
	{
		return this;
	}

	/// <summary>
	/// Dispose does nothing, so this struct never releases the handle its id refers to.
	/// </summary>
	public void Dispose ()
	{
	}
}

public struct LoreRevisionTreeCommitOptions : IDisposable
{
	byte remote_write;

	/// <summary>
	/// The single flag uses the same byte mapping as above: any nonzero byte reads as true, and
	/// true is written as 1.
	/// </summary>
	public bool RemoteWrite { get { return Convert.ToBoolean(this.remote_write); } set { this.remote_write = Convert.ToByte(value); } }

	public LoreRevisionTreeCommitOptions Clone ()
	{
		return this;
	}

	public void Dispose ()
	{
	}
}
