/*
 * Declares the native layout of a fragment-verification record: a hash, group and bucket indices,
 * an index path, three counts, an embedded match array and an error string. Its string properties
 * are decoded on each read through LoreString.ToNative.
 */
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

internal unsafe struct _LoreRepositoryVerifyFragmentEventData
{
	private LoreHash hash;
	private uint group_index;
	private uint bucket_index;
	private LoreString index_path;
	private uint entry_count;
	private uint packfile_entry_count;
	private uint match_count;
	/// <summary>
	/// Internal and without a property, unlike its private neighbours, so code in the assembly
	/// reads this array field directly. Its position between match_count and error fixes the
	/// offsets of both.
	/// </summary>
	internal _LoreRepositoryVerifyFragmentMatchEventDataArray Matches;
	private LoreString error;

	public readonly LoreHash Hash => hash;
	public readonly uint GroupIndex => group_index;
	public readonly uint BucketIndex => bucket_index;
	public readonly string IndexPath => LoreString.ToNative(index_path);
	public readonly uint EntryCount => entry_count;
	public readonly uint PackfileEntryCount => packfile_entry_count;
	public readonly uint MatchCount => match_count;
	public readonly string Error => LoreString.ToNative(error);
}
