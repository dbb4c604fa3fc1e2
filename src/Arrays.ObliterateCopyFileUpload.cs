/*
 * Five structs in one shared pattern turn a managed array of storage items into an unmanaged block
 * plus an element count. Building one, directly or by implicit conversion from an array, allocates
 * global memory and writes each item into it. ToNative reads the block back into a new managed
 * array. Dispose disposes each stored item, frees the block and clears both fields. Once built,
 * the wrapper owns the items it holds, so the source items should not also be disposed on their
 * own.
 */
using System.Runtime.InteropServices;

namespace LoreVcs.Types;

/// <summary>
/// ptr and count are the whole state. After Dispose both are zero, which ToNative and a second
/// Dispose treat as empty.
/// </summary>
public struct LoreStorageObliterateItemArray : IDisposable
{
	nint ptr;
	nuint count;

	public LoreStorageObliterateItemArray (LoreStorageObliterateItem[] input)
	{
		// A null array is handled like an empty one, so the count stored below becomes zero.
		input = input ?? Array.Empty<LoreStorageObliterateItem>();
		var size = Marshal.SizeOf<LoreStorageObliterateItem>();
		// The block is the marshaled item size times the count, with no header. For example, 3
		// items of size s take 3 × s bytes.
		this.ptr = Marshal.AllocHGlobal(size * input.Length);

		unsafe
		{
			// The span views the raw block as typed items. Each assignment writes a shallow struct
			// copy, so the stored items share their unmanaged members with the caller's items.
			var output = new Span<LoreStorageObliterateItem>((void*)this.ptr, input.Length);
			for (var i = 0; i < input.Length; i++)
			{
				output[i] = input[i];
			}
		}
		this.count = (nuint)input.Length;
	}

	/// <summary>
	/// Every conversion allocates a fresh block, so each one needs its own Dispose.
	/// </summary>
	public static implicit operator LoreStorageObliterateItemArray (LoreStorageObliterateItem[] input)
	{
		return new LoreStorageObliterateItemArray(input);
	}

	/// <summary>
	/// A cleared pointer or a zero count both give an empty array. Otherwise the items are copied
	/// into a new managed array whose elements share unmanaged members with the block, so they are
	/// usable only until Dispose.
	/// </summary>
	public static LoreStorageObliterateItem[] ToNative (LoreStorageObliterateItemArray input)
	{
		unsafe
		{
			if (input.ptr == IntPtr.Zero) return Array.Empty<LoreStorageObliterateItem>();
			if (input.count == 0) return Array.Empty<LoreStorageObliterateItem>();
			var span = new ReadOnlySpan<LoreStorageObliterateItem>((void*)input.ptr, (int)input.count);
			return span.ToArray();
		}
	}

	/// <summary>
	/// Items are disposed before the block is freed because their values live inside it. Zeroing
	/// the fields makes a repeat call on this variable do nothing. A copy of the struct taken
	/// earlier still holds the old pointer.
	/// </summary>
	public void Dispose ()
	{
		unsafe
		{
			if (this.ptr != IntPtr.Zero)
			{
				var span = new Span<LoreStorageObliterateItem>((void*)this.ptr, (int)this.count);
				for (var i = 0; i < span.Length; i++)
				{
					span[i].Dispose();
				}
				Marshal.FreeHGlobal(this.ptr);
				this.ptr = IntPtr.Zero;
				this.count = 0;
			}
		}
	}
}

/// <summary>
/// Same pattern as the obliterate array above. Here Dispose releases each item's two partitions,
/// its source address and its target context.
/// </summary>
public struct LoreStorageCopyItemArray : IDisposable
{
	nint ptr;
	nuint count;

	public LoreStorageCopyItemArray (LoreStorageCopyItem[] input)
	{
		input = input ?? Array.Empty<LoreStorageCopyItem>();
		var size = Marshal.SizeOf<LoreStorageCopyItem>();
		this.ptr = Marshal.AllocHGlobal(size * input.Length);

		unsafe
		{
			var output = new Span<LoreStorageCopyItem>((void*)this.ptr, input.Length);
			for (var i = 0; i < input.Length; i++)
			{
				output[i] = input[i];
			}
		}
		this.count = (nuint)input.Length;
	}

	public static implicit operator LoreStorageCopyItemArray (LoreStorageCopyItem[] input)
	{
		return new LoreStorageCopyItemArray(input);
	}

	public static LoreStorageCopyItem[] ToNative (LoreStorageCopyItemArray input)
	{
		unsafe
		{
			if (input.ptr == IntPtr.Zero) return Array.Empty<LoreStorageCopyItem>();
			if (input.count == 0) return Array.Empty<LoreStorageCopyItem>();
			var span = new ReadOnlySpan<LoreStorageCopyItem>((void*)input.ptr, (int)input.count);
			return span.ToArray();
		}
	}

	public void Dispose ()
	{
		unsafe
		{
			if (this.ptr != IntPtr.Zero)
			{
				var span = new Span<LoreStorageCopyItem>((void*)this.ptr, (int)this.count);
				for (var i = 0; i < span.Length; i++)
				{
					span[i].Dispose();
				}
				Marshal.FreeHGlobal(this.ptr);
				this.ptr = IntPtr.Zero;
				this.count = 0;
			}
		}
	}
}

/// <summary>
/// Same pattern again. Disposing an element here releases its partition, its context and its path
/// string.
/// </summary>
public struct LoreStoragePutFileItemArray : IDisposable
{
	nint ptr;
	nuint count;

	public LoreStoragePutFileItemArray (LoreStoragePutFileItem[] input)
	{
		input = input ?? Array.Empty<LoreStoragePutFileItem>();
		var size = Marshal.SizeOf<LoreStoragePutFileItem>();
		this.ptr = Marshal.AllocHGlobal(size * input.Length);

		unsafe
		{
			var output = new Span<LoreStoragePutFileItem>((void*)this.ptr, input.Length);
			for (var i = 0; i < input.Length; i++)
			{
				output[i] = input[i];
			}
		}
		this.count = (nuint)input.Length;
	}

	public static implicit operator LoreStoragePutFileItemArray (LoreStoragePutFileItem[] input)
	{
		return new LoreStoragePutFileItemArray(input);
	}

	public static LoreStoragePutFileItem[] ToNative (LoreStoragePutFileItemArray input)
	{
		unsafe
		{
			if (input.ptr == IntPtr.Zero) return Array.Empty<LoreStoragePutFileItem>();
			if (input.count == 0) return Array.Empty<LoreStoragePutFileItem>();
			var span = new ReadOnlySpan<LoreStoragePutFileItem>((void*)input.ptr, (int)input.count);
			return span.ToArray();
		}
	}

	public void Dispose ()
	{
		unsafe
		{
			if (this.ptr != IntPtr.Zero)
			{
				var span = new Span<LoreStoragePutFileItem>((void*)this.ptr, (int)this.count);
				for (var i = 0; i < span.Length; i++)
				{
					span[i].Dispose();
				}
				Marshal.FreeHGlobal(this.ptr);
				this.ptr = IntPtr.Zero;
				this.count = 0;
			}
		}
	}
}

/// <summary>
/// Same pattern again. Disposing an element releases its partition, its address and its path
/// string.
/// </summary>
public struct LoreStorageGetFileItemArray : IDisposable
{
	nint ptr;
	nuint count;

	public LoreStorageGetFileItemArray (LoreStorageGetFileItem[] input)
	{
		input = input ?? Array.Empty<LoreStorageGetFileItem>();
		var size = Marshal.SizeOf<LoreStorageGetFileItem>();
		this.ptr = Marshal.AllocHGlobal(size * input.Length);

		unsafe
		{
			var output = new Span<LoreStorageGetFileItem>((void*)this.ptr, input.Length);
			for (var i = 0; i < input.Length; i++)
			{
				output[i] = input[i];
			}
		}
		this.count = (nuint)input.Length;
	}

	public static implicit operator LoreStorageGetFileItemArray (LoreStorageGetFileItem[] input)
	{
		return new LoreStorageGetFileItemArray(input);
	}

	public static LoreStorageGetFileItem[] ToNative (LoreStorageGetFileItemArray input)
	{
		unsafe
		{
			if (input.ptr == IntPtr.Zero) return Array.Empty<LoreStorageGetFileItem>();
			if (input.count == 0) return Array.Empty<LoreStorageGetFileItem>();
			var span = new ReadOnlySpan<LoreStorageGetFileItem>((void*)input.ptr, (int)input.count);
			return span.ToArray();
		}
	}

	public void Dispose ()
	{
		unsafe
		{
			if (this.ptr != IntPtr.Zero)
			{
				var span = new Span<LoreStorageGetFileItem>((void*)this.ptr, (int)this.count);
				for (var i = 0; i < span.Length; i++)
				{
					span[i].Dispose();
				}
				Marshal.FreeHGlobal(this.ptr);
				this.ptr = IntPtr.Zero;
				this.count = 0;
			}
		}
	}
}

/// <summary>
/// Same pattern as the wrappers above, for upload items. Each holds a partition and an address.
/// </summary>
public struct LoreStorageUploadItemArray : IDisposable
{
	nint ptr;
	nuint count;

	public LoreStorageUploadItemArray (LoreStorageUploadItem[] input)
	{
		input = input ?? Array.Empty<LoreStorageUploadItem>();
		var size = Marshal.SizeOf<LoreStorageUploadItem>();
		this.ptr = Marshal.AllocHGlobal(size * input.Length);

		unsafe
		{
			var output = new Span<LoreStorageUploadItem>((void*)this.ptr, input.Length);
			for (var i = 0; i < input.Length; i++)
			{
				output[i] = input[i];
			}
		}
		this.count = (nuint)input.Length;
	}

	public static implicit operator LoreStorageUploadItemArray (LoreStorageUploadItem[] input)
	{
		return new LoreStorageUploadItemArray(input);
	}

	public static LoreStorageUploadItem[] ToNative (LoreStorageUploadItemArray input)
	{
		unsafe
		{
			if (input.ptr == IntPtr.Zero) return Array.Empty<LoreStorageUploadItem>();
			if (input.count == 0) return Array.Empty<LoreStorageUploadItem>();
			var span = new ReadOnlySpan<LoreStorageUploadItem>((void*)input.ptr, (int)input.count);
			return span.ToArray();
		}
	}

	public void Dispose ()
	{
		unsafe
		{
			if (this.ptr != IntPtr.Zero)
			{
				var span = new Span<LoreStorageUploadItem>((void*)this.ptr, (int)this.count);
				for (var i = 0; i < span.Length; i++)
				{
					span[i].Dispose();
				}
				Marshal.FreeHGlobal(this.ptr);
				this.ptr = IntPtr.Zero;
				this.count = 0;
			}
		}
	}
}
