/*
 * Exposes a fragment-match record from repository verification. It holds slot and index numbers, a
 * repository id, an address made of a hash and a context, flags, payload and content sizes, pack
 * offset and pack file numbers, and a last-access value. The FFI wrapper reads each field through
 * the checked pointer. Clone turns the repository id, address hash and address context into byte
 * arrays through Data and copies the numeric fields unchanged.
 */
using LoreVcs.Types.Enums;

namespace LoreVcs.Types.Events;

internal unsafe struct _LoreRepositoryVerifyFragmentMatchEventData
{
	/// <summary>
	/// These eleven fields mix uint and ulong with embedded structs. Sequential layout can insert
	/// padding before the ulong fields, so the native record must use the same packing, or
	/// SizeContent and LastAccess are read from the wrong offsets.
	/// </summary>
	private uint slot;
	private uint index;
	private LoreRepositoryId repository;
	private LoreHash address_hash;
	private LoreContext address_context;
	private uint flags;
	private uint size_payload;
	/// <summary>
	/// SizePayload is 32-bit while SizeContent is 64-bit, so only the content size can exceed
	/// 4294967295. Both pass through without conversion.
	/// </summary>
	private ulong size_content;
	private uint pack_offset;
	private uint pack_file;
	private ulong last_access;

	public readonly uint Slot => slot;
	public readonly uint Index => index;
	public readonly LoreRepositoryId Repository => repository;
	public readonly LoreHash AddressHash => address_hash;
	public readonly LoreContext AddressContext => address_context;
	/// <summary>
	/// Flags is surfaced as a raw uint. No bits are interpreted here or in Clone.
	/// </summary>
	public readonly uint Flags => flags;
	public readonly uint SizePayload => size_payload;
	public readonly ulong SizeContent => size_content;
	public readonly uint PackOffset => pack_offset;
	public readonly uint PackFile => pack_file;
	public readonly ulong LastAccess => last_access;
}

public sealed unsafe class LoreRepositoryVerifyFragmentMatchEventDataFFI : IDisposable
{
	private _LoreRepositoryVerifyFragmentMatchEventData* loreEvent;
	private bool disposed = false;

	private LoreRepositoryVerifyFragmentMatchEventDataFFI(_LoreRepositoryVerifyFragmentMatchEventData* input)
		=> loreEvent = input;

	internal static LoreRepositoryVerifyFragmentMatchEventDataFFI From(_LoreRepositoryVerifyFragmentMatchEventData* input) => new(input);

	private void VerifyPropertyAccess()
	{
		if (disposed || (nuint)loreEvent == 0)
			throw new ObjectDisposedException(nameof(LoreEvent) + "FFI can be decoded only inside the event callback handler.");
	}

	public uint Slot
	{
		get
		{
			VerifyPropertyAccess();
			return (*loreEvent).Slot;
		}
	}

	public uint Index
	{
		get
		{
			VerifyPropertyAccess();
			return (*loreEvent).Index;
		}
	}

	public LoreRepositoryId Repository
	{
		get
		{
			VerifyPropertyAccess();
			return (*loreEvent).Repository;
		}
	}

	public LoreHash AddressHash
	{
		get
		{
			VerifyPropertyAccess();
			return (*loreEvent).AddressHash;
		}
	}

	public LoreContext AddressContext
	{
		get
		{
			VerifyPropertyAccess();
			return (*loreEvent).AddressContext;
		}
	}

	public uint Flags
	{
		get
		{
			VerifyPropertyAccess();
			return (*loreEvent).Flags;
		}
	}

	public uint SizePayload
	{
		get
		{
			VerifyPropertyAccess();
			return (*loreEvent).SizePayload;
		}
	}

	public ulong SizeContent
	{
		get
		{
			VerifyPropertyAccess();
			return (*loreEvent).SizeContent;
		}
	}

	public uint PackOffset
	{
		get
		{
			VerifyPropertyAccess();
			return (*loreEvent).PackOffset;
		}
	}

	public uint PackFile
	{
		get
		{
			VerifyPropertyAccess();
			return (*loreEvent).PackFile;
		}
	}

	public ulong LastAccess
	{
		get
		{
			VerifyPropertyAccess();
			return (*loreEvent).LastAccess;
		}
	}

	public LoreRepositoryVerifyFragmentMatchEventData Clone()
	{
		// Checked once before the initializer. The eleven getters then each check again, so a
		// disposed wrapper fails before any field is read.
		VerifyPropertyAccess();

		// Only the three struct fields change shape, becoming byte arrays through Data. The eight
		// numeric fields keep their types.
		return new()
		{
			Slot = Slot,
			Index = Index,
			Repository = Repository.Data,
			AddressHash = AddressHash.Data,
			AddressContext = AddressContext.Data,
			Flags = Flags,
			SizePayload = SizePayload,
			SizeContent = SizeContent,
			PackOffset = PackOffset,
			PackFile = PackFile,
			LastAccess = LastAccess,
		};
	}

	public void Dispose() => disposed = true;
}

public sealed class LoreRepositoryVerifyFragmentMatchEventData : LoreEvent
{
	public uint Slot { get; set; }

	public uint Index { get; set; }

	public byte[] Repository { get; set; } = [];

	public byte[] AddressHash { get; set; } = [];

	public byte[] AddressContext { get; set; } = [];

	public uint Flags { get; set; }

	public uint SizePayload { get; set; }

	public ulong SizeContent { get; set; }

	public uint PackOffset { get; set; }

	public uint PackFile { get; set; }

	public ulong LastAccess { get; set; }

    public LoreRepositoryVerifyFragmentMatchEventData()
		: base(LoreEventTag.REPOSITORY_VERIFY_FRAGMENT_MATCH)
	{ }
}
