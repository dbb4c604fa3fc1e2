/*
 * Three structs give managed arrays of storage items a native layout of one pointer plus an
 * element count, so the arrays can be passed across the FFI boundary. The constructor, or the
 * implicit conversion from an array, allocates one unmanaged block, copies every element into it
 * and records the count. ToNative copies the block back into a new managed array. Dispose first
 * disposes each element in the block and then frees the block. The three structs differ only in
 * their element type.
 */
using LoreVcs.Types;
using System;
using System.Buffers;
using System.Runtime.InteropServices;

namespace LoreVcs.Types
{
    /// <summary>
    /// A heap-allocated array of [`LoreStoragePutItem`] elements. Use Dispose to release the
    /// memory when done.
    /// </summary>
    public struct LoreStoragePutItemArray : IDisposable
    {
        /// <summary>
        /// Address of the unmanaged block from AllocHGlobal; IntPtr.Zero for a default value or
        /// after Dispose, which ToNative and Dispose both treat as empty.
        /// </summary>
        nint ptr; // Must match the field name in the generated Rust struct
        /// <summary>
        /// Number of elements in the block, not bytes; Dispose uses it to know how many elements to
        /// dispose.
        /// </summary>
        nuint count; // Must match the field name in the generated Rust struct
        public unsafe LoreStoragePutItemArray(LoreStoragePutItem[] input)
        {
            // A null input is treated as an empty array, so count becomes 0.
            input = input ?? Array.Empty<LoreStoragePutItem>();
            nint elementSize = Marshal.SizeOf<LoreStoragePutItem>();
            // The byte size is element size times length, so 3 elements of 24 bytes would need 72
            // bytes. AllocHGlobal does not zero the memory, but the loop below writes every slot
            // before anything reads it.
            ptr = Marshal.AllocHGlobal(elementSize * input.Length);
            Span<LoreStoragePutItem> span = new Span<LoreStoragePutItem>((void*)ptr, input.Length);
            for (int i = 0; i < input.Length; ++i)
            {
                // Each assignment copies the element's value into the block, so anything the
                // element points to is then reachable from both the input array and this block.
                span[i] = input[i];
            }
            count = (nuint)input.Length;
        }
        /// <summary>
        /// Every conversion allocates a new block, and each converted value needs its own Dispose.
        /// </summary>
        public static implicit operator LoreStoragePutItemArray(LoreStoragePutItem[] input) => new LoreStoragePutItemArray(input);
        /// <summary>
        /// Reads the block without taking ownership: the result is a fresh managed copy, and the
        /// block still has to be disposed.
        /// </summary>
        public static unsafe LoreStoragePutItem[] ToNative(LoreStoragePutItemArray input)
        {
            if (input.ptr == IntPtr.Zero)
            {
                return Array.Empty<LoreStoragePutItem>();
            }
            if (input.count == 0)
            {
                return Array.Empty<LoreStoragePutItem>();
            }
            // ToArray copies, so the returned array stays valid after Dispose frees the block.
            var span = new ReadOnlySpan<LoreStoragePutItem>((void*)input.ptr, (int)input.count);
            return span.ToArray();
        }

        public unsafe void Dispose()
        {
            if (ptr != IntPtr.Zero)
            {
                Span<LoreStoragePutItem> span = new Span<LoreStoragePutItem>((void*)ptr, (int)count);
                for (int i = 0; i < span.Length; ++i)
                {
                    // Elements are disposed in place before the block is freed, because after
                    // FreeHGlobal their memory can no longer be read.
                    span[i].Dispose();
                }
                Marshal.FreeHGlobal(ptr);
                // Resetting the fields makes a second Dispose on this same variable do nothing;
                // other copies of the struct still hold the old address.
                ptr = IntPtr.Zero;
                count = 0;
            }
        }
    }

    /// <summary>
    /// A heap-allocated array of [`LoreStorageGetItem`] elements. Use Dispose to release
    /// the memory when done.
    /// </summary>
    public struct LoreStorageGetItemArray : IDisposable
    {
        /// <summary>
        /// Same layout and behaviour as LoreStoragePutItemArray, with LoreStorageGetItem elements.
        /// </summary>
        nint ptr; // Must match the field name in the generated Rust struct
        nuint count; // Must match the field name in the generated Rust struct
        public unsafe LoreStorageGetItemArray(LoreStorageGetItem[] input)
        {
            input = input ?? Array.Empty<LoreStorageGetItem>();
            nint elementSize = Marshal.SizeOf<LoreStorageGetItem>();
            ptr = Marshal.AllocHGlobal(elementSize * input.Length);
            Span<LoreStorageGetItem> span = new Span<LoreStorageGetItem>((void*)ptr, input.Length);
            for (int i = 0; i < input.Length; ++i)
            {
                span[i] = input[i];
            }
            count = (nuint)input.Length;
        }
        public static implicit operator LoreStorageGetItemArray(LoreStorageGetItem[] input) => new LoreStorageGetItemArray(input);
        public static unsafe LoreStorageGetItem[] ToNative(LoreStorageGetItemArray input)
        {
            if (input.ptr == IntPtr.Zero)
            {
                return Array.Empty<LoreStorageGetItem>();
            }
            if (input.count == 0)
            {
                return Array.Empty<LoreStorageGetItem>();
            }
            var span = new ReadOnlySpan<LoreStorageGetItem>((void*)input.ptr, (int)input.count);
            return span.ToArray();
        }

        public unsafe void Dispose()
        {
            if (ptr != IntPtr.Zero)
            {
                Span<LoreStorageGetItem> span = new Span<LoreStorageGetItem>((void*)ptr, (int)count);
                for (int i = 0; i < span.Length; ++i)
                {
                    span[i].Dispose();
                }
                Marshal.FreeHGlobal(ptr);
                ptr = IntPtr.Zero;
                count = 0;
            }
        }
    }

    /// <summary>
    /// A heap-allocated array of [`LoreStorageGetMetadataItem`] elements. Use Dispose
    /// to release the memory when done.
    /// </summary>
    public struct LoreStorageGetMetadataItemArray : IDisposable
    {
        /// <summary>
        /// Same layout and behaviour as LoreStoragePutItemArray, with LoreStorageGetMetadataItem
        /// elements.
        /// </summary>
        nint ptr; // Must match the field name in the generated Rust struct
        nuint count; // Must match the field name in the generated Rust struct
        public unsafe LoreStorageGetMetadataItemArray(LoreStorageGetMetadataItem[] input)
        {
            input = input ?? Array.Empty<LoreStorageGetMetadataItem>();
            nint elementSize = Marshal.SizeOf<LoreStorageGetMetadataItem>();
            ptr = Marshal.AllocHGlobal(elementSize * input.Length);
            Span<LoreStorageGetMetadataItem> span = new Span<LoreStorageGetMetadataItem>((void*)ptr, input.Length);
            for (int i = 0; i < input.Length; ++i)
            {
                span[i] = input[i];
            }
            count = (nuint)input.Length;
        }
        public static implicit operator LoreStorageGetMetadataItemArray(LoreStorageGetMetadataItem[] input) => new LoreStorageGetMetadataItemArray(input);
        public static unsafe LoreStorageGetMetadataItem[] ToNative(LoreStorageGetMetadataItemArray input)
        {
            if (input.ptr == IntPtr.Zero)
            {
                return Array.Empty<LoreStorageGetMetadataItem>();
            }
            if (input.count == 0)
            {
                return Array.Empty<LoreStorageGetMetadataItem>();
            }
            var span = new ReadOnlySpan<LoreStorageGetMetadataItem>((void*)input.ptr, (int)input.count);
            return span.ToArray();
        }

        public unsafe void Dispose()
        {
            if (ptr != IntPtr.Zero)
            {
                Span<LoreStorageGetMetadataItem> span = new Span<LoreStorageGetMetadataItem>((void*)ptr, (int)count);
                for (int i = 0; i < span.Length; ++i)
                {
                    span[i].Dispose();
                }
                Marshal.FreeHGlobal(ptr);
                ptr = IntPtr.Zero;
                count = 0;
            }
        }
    }

}
