/*
 * Defines the blittable value types that carry identifiers, strings, byte buffers and arrays
 * across the FFI boundary to native code. The fixed-size identifiers (a 32-byte hash and several
 * 16-byte ids) store their bytes inline. Each is built from a byte array that is truncated or
 * zero-padded to size, returns copies through Data, and has nothing to free in Dispose. Strings,
 * byte buffers and arrays instead hold a pointer and a length to memory from AllocHGlobal. The
 * constructor or implicit conversion allocates and copies in, static ToNative copies back out into
 * managed objects, and Dispose frees the memory, first disposing any elements that own memory
 * themselves.
 */
using LoreVcs.Types;
using LoreVcs.Types.Enums;
using System;
using System.Buffers;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace LoreVcs.Types
{
    /// <summary>
    /// A SHA256 hash used to address immutable content in Lore.
    /// </summary>
    public struct LoreHash : IDisposable
    {
        /// <summary>
        /// Width of a SHA-256 digest in bytes; the inline buffer, the constructor and Data all read
        /// or write exactly this many bytes.
        /// </summary>
        private const int dataSize = 32; // 256 bits / 8 bits = 32 bytes
        /// <summary>
        /// The bytes live inside the struct itself, so copying a LoreHash copies the whole digest,
        /// and there is no unmanaged memory to release.
        /// </summary>
        private unsafe fixed byte data[dataSize];
        public LoreHash(byte[] input)
        {
            // A null input leaves the digest all zeros and only prints a message; nothing is
            // thrown.
            if (input == null)
            {
                Console.WriteLine("Input is null. Returning default.");
                return;
            }

            unsafe
            {
                // A local constant with the same value as the field, shadowing it inside this
                // block.
                const int dataSize = 32;
                // Both the managed array and the inline buffer are pinned so that raw pointers can
                // be passed to Buffer.MemoryCopy.
                fixed (byte* src = input)
                fixed (byte* dest = data)
                {
                    // Buffer.MemoryCopy throws when asked to copy more than the destination size,
                    // so an oversized input is cut to its first 32 bytes. A 40-byte input keeps
                    // bytes 0 to 31 and drops the last 8.
                    if (input.Length > dataSize)
                    {
                        Console.WriteLine("Input length bigger than expected. Truncating.");
                        Buffer.MemoryCopy(src, dest, dataSize, dataSize);
                        return;
                    }
                    // Shorter input is accepted, and the missing trailing bytes stay zero: a
                    // 20-byte input fills bytes 0 to 19 and leaves bytes 20 to 31 as 0.
                    if (input.Length < dataSize)
                    {
                        Console.WriteLine("Input length smaller than expected. Padding with default.");
                    }
                    // Only reached for lengths up to 32, so the copy always fits the destination.
                    Buffer.MemoryCopy(src, dest, dataSize, input.Length);
                }
            }
        }
        /// <summary>
        /// Lets a byte[] be passed where a LoreHash is expected, with the same truncation and
        /// padding rules.
        /// </summary>
        public static implicit operator LoreHash(byte[] input) => new LoreHash(input);

        /// <summary>
        /// Returns a new 32-byte array on each read, so changing the result never changes the hash.
        /// </summary>
        public unsafe byte[] Data
        {
            get
            {
                // The struct may sit inside a heap object, so its buffer is pinned while the span
                // reads it.
                fixed (byte* ptr = data)
                {
                    var span = new ReadOnlySpan<byte>(ptr, 32);
                    return span.ToArray();
                }
            }
        }

        /// <summary>
        /// There is nothing to release because the bytes are inline; the array types can still call
        /// Dispose on each element.
        /// </summary>
        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Lays out exactly two LoreHash values back to back (64 bytes) with no length field. The
    /// attribute repeats parent0 to form the second element, and this[0] and this[1] index the two
    /// elements.
    /// </summary>
    [InlineArray(2)]
    public struct LoreHashArray : IDisposable
    {
        // Array of LoreHash structs
        public LoreHash parent0;
        
        /// <summary>
        /// Fills from at most the first two entries. A null input or missing entries leave those
        /// slots as all-zero hashes, and entries past the second are ignored. Each entry goes
        /// through the LoreHash constructor, so it is truncated or padded to 32 bytes.
        /// </summary>
        public LoreHashArray(byte[][] input)
        {
            if (input != null)
            {
                if (input.Length > 0)
                {
                    this[0] = new LoreHash(input[0]);
                }
                if (input.Length > 1)
                {
                    this[1] = new LoreHash(input[1]);
                }
            } 
        }
        
        /// <summary>
        /// Implicitly convert from byte[][] to LoreHashArray
        /// </summary>
        public static implicit operator LoreHashArray(byte[][] input) => new LoreHashArray(input);

        /// <summary>
        /// Convert to byte[][]
        /// </summary>
        public static byte[][] ToNative(LoreHashArray input)
        {
            // Always returns two 32-byte arrays, even when the value was built from fewer inputs.
            return new byte[][]
            {
                input[0].Data,
                input[1].Data
            };
        }
        /// <summary>
        /// Holds no unmanaged memory, so there is nothing to free.
        /// </summary>
        public void Dispose()
        {
        }
    }

    /// <summary>
    /// A 128-bit context identifier typically associated with a user or connection.
    /// </summary>
    public struct LoreContext : IDisposable
    {
        public const int dataSize = 16;
        /// <summary>
        /// Public, so callers can read the bytes in place; Data returns a copy instead.
        /// </summary>
        public unsafe fixed byte data[dataSize];
        /// <summary>
        /// Same rules as LoreHash with a 16-byte width: null leaves zeros, longer input is
        /// truncated to 16 bytes, shorter input is zero-padded, and each case prints a message
        /// instead of throwing.
        /// </summary>
        public LoreContext(byte[] input)
        {
            if (input == null)
            {
                Console.WriteLine("Input is null. Returning default.");
                return;
            }

            unsafe
            {
                const int dataSize = 16;
                fixed (byte* src = input)
                fixed (byte* dest = data)
                {
                    if (input.Length > dataSize)
                    {
                        Console.WriteLine("Input length bigger than expected. Truncating.");
                        Buffer.MemoryCopy(src, dest, dataSize, dataSize);
                        return;
                    }
                    if (input.Length < dataSize)
                    {
                        Console.WriteLine("Input length smaller than expected. Padding with default.");
                    }
                    Buffer.MemoryCopy(src, dest, dataSize, input.Length);
                }
            }
        }
        public static implicit operator LoreContext(byte[] input) => new LoreContext(input);

        public unsafe byte[] Data
        {
            get
            {
                fixed (byte* ptr = data)
                {
                    // Copies all 16 bytes, so callers get a snapshot that is independent of this
                    // value.
                    var span = new ReadOnlySpan<byte>(ptr, dataSize);
                    return span.ToArray();
                }
            }
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// A 128-bit partition identifier within a [`LoreBranchId`].
    /// </summary>
    public struct LorePartition : IDisposable
    {
        public const int dataSize = 16;
        public unsafe fixed byte data[dataSize];
        /// <summary>
        /// Same 16-byte copy rules as LoreContext: a 16-byte input is copied unchanged, while a
        /// 10-byte input leaves bytes 10 to 15 zero.
        /// </summary>
        public LorePartition(byte[] input)
        {
            if (input == null)
            {
                Console.WriteLine("Input is null. Returning default.");
                return;
            }

            unsafe
            {
                const int dataSize = 16;
                fixed (byte* src = input)
                fixed (byte* dest = data)
                {
                    if (input.Length > dataSize)
                    {
                        Console.WriteLine("Input length bigger than expected. Truncating.");
                        Buffer.MemoryCopy(src, dest, dataSize, dataSize);
                        return;
                    }
                    if (input.Length < dataSize)
                    {
                        Console.WriteLine("Input length smaller than expected. Padding with default.");
                    }
                    Buffer.MemoryCopy(src, dest, dataSize, input.Length);
                }
            }
        }
        public static implicit operator LorePartition(byte[] input) => new LorePartition(input);

        public unsafe byte[] Data
        {
            get
            {
                fixed (byte* ptr = data)
                {
                    var span = new ReadOnlySpan<byte>(ptr, dataSize);
                    return span.ToArray();
                }
            }
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// A 128-bit branch identifier in the form `partition_1:partition_2:partition_3`.
    /// </summary>
    public struct LoreBranchId : IDisposable
    {
        public const int dataSize = 16;
        public unsafe fixed byte data[dataSize];
        /// <summary>
        /// Same 16-byte copy rules as LoreContext; a 24-byte input keeps only its first 16 bytes.
        /// </summary>
        public LoreBranchId(byte[] input)
        {
            if (input == null)
            {
                Console.WriteLine("Input is null. Returning default.");
                return;
            }

            unsafe
            {
                const int dataSize = 16;
                fixed (byte* src = input)
                fixed (byte* dest = data)
                {
                    if (input.Length > dataSize)
                    {
                        Console.WriteLine("Input length bigger than expected. Truncating.");
                        Buffer.MemoryCopy(src, dest, dataSize, dataSize);
                        return;
                    }
                    if (input.Length < dataSize)
                    {
                        Console.WriteLine("Input length smaller than expected. Padding with default.");
                    }
                    Buffer.MemoryCopy(src, dest, dataSize, input.Length);
                }
            }
        }
        public static implicit operator LoreBranchId(byte[] input) => new LoreBranchId(input);

        public unsafe byte[] Data
        {
            get
            {
                fixed (byte* ptr = data)
                {
                    var span = new ReadOnlySpan<byte>(ptr, dataSize);
                    return span.ToArray();
                }
            }
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// A 128-bit repository identifier (UUID v7) created when the repository was initialized.
    /// </summary>
    public struct LoreRepositoryId : IDisposable
    {
        public const int dataSize = 16;
        public unsafe fixed byte data[dataSize];
        /// <summary>
        /// Same 16-byte copy rules as LoreContext, printing a message for null, short or long
        /// input.
        /// </summary>
        public LoreRepositoryId(byte[] input)
        {
            if (input == null)
            {
                Console.WriteLine("Input is null. Returning default.");
                return;
            }

            unsafe
            {
                const int dataSize = 16;
                fixed (byte* src = input)
                fixed (byte* dest = data)
                {
                    if (input.Length > dataSize)
                    {
                        Console.WriteLine("Input length bigger than expected. Truncating.");
                        Buffer.MemoryCopy(src, dest, dataSize, dataSize);
                        return;
                    }
                    if (input.Length < dataSize)
                    {
                        Console.WriteLine("Input length smaller than expected. Padding with default.");
                    }
                    Buffer.MemoryCopy(src, dest, dataSize, input.Length);
                }
            }
        }
        public static implicit operator LoreRepositoryId(byte[] input) => new LoreRepositoryId(input);

        public unsafe byte[] Data
        {
            get
            {
                fixed (byte* ptr = data)
                {
                    var span = new ReadOnlySpan<byte>(ptr, dataSize);
                    return span.ToArray();
                }
            }
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// A 128-bit unique instance identifier (UUID v7) created when the client starts.
    /// </summary>
    public struct LoreInstanceId : IDisposable
    {
        /// <summary>
        /// This inline size of 16 bytes is also the stride of each element in LoreInstanceIdArray.
        /// </summary>
        public const int dataSize = 16;
        public unsafe fixed byte data[dataSize];
        /// <summary>
        /// Same 16-byte copy rules as LoreContext.
        /// </summary>
        public LoreInstanceId(byte[] input)
        {
            if (input == null)
            {
                Console.WriteLine("Input is null. Returning default.");
                return;
            }

            unsafe
            {
                const int dataSize = 16;
                fixed (byte* src = input)
                fixed (byte* dest = data)
                {
                    if (input.Length > dataSize)
                    {
                        Console.WriteLine("Input length bigger than expected. Truncating.");
                        Buffer.MemoryCopy(src, dest, dataSize, dataSize);
                        return;
                    }
                    if (input.Length < dataSize)
                    {
                        Console.WriteLine("Input length smaller than expected. Padding with default.");
                    }
                    Buffer.MemoryCopy(src, dest, dataSize, input.Length);
                }
            }
        }
        public static implicit operator LoreInstanceId(byte[] input) => new LoreInstanceId(input);

        public unsafe byte[] Data
        {
            get
            {
                fixed (byte* ptr = data)
                {
                    var span = new ReadOnlySpan<byte>(ptr, dataSize);
                    return span.ToArray();
                }
            }
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// A platform-safe, null-terminated UTF-8 string used for passing strings across FFI boundaries.
    /// </summary>
    public struct LoreString : IDisposable
    {
        /// <summary>
        /// Address of the UTF-8 bytes from AllocHGlobal; IntPtr.Zero for a default value or after
        /// Dispose.
        /// </summary>
        nint string_; // Must match the field name in the generated Rust struct
        /// <summary>
        /// Count of bytes, not characters.
        /// </summary>
        nuint length; // Must match the field name in the generated Rust struct
        public LoreString(string input)
        {
            // A null string becomes empty, which gives a length of 0.
            input = input ?? string.Empty;
            // Length is the UTF-8 byte count: "héllo" has 5 characters but 6 bytes, because é
            // takes two.
            byte[] utf8Bytes = Encoding.UTF8.GetBytes(input);
            // The block holds exactly these bytes, and this value owns it until Dispose frees it.
            string_ = Marshal.AllocHGlobal(utf8Bytes.Length);
            Marshal.Copy(utf8Bytes, 0, string_, utf8Bytes.Length);
            length = (nuint)utf8Bytes.Length;
        }
        public static implicit operator LoreString(string input) => new LoreString(input);
        /// <summary>
        /// Decodes exactly length bytes, and leaves the buffer allocated.
        /// </summary>
        public static unsafe string ToNative(LoreString input)
        {
            if (input.string_ == IntPtr.Zero)
            {
                return string.Empty;
            }
            if (input.length == 0)
            {
                return string.Empty;
            }
            var span = new ReadOnlySpan<byte>((void*)input.string_, (int)input.length);
            return Encoding.UTF8.GetString(span);
        }

        /// <summary>
        /// As with the array types, the fields are reset, so a second Dispose on the same variable
        /// does nothing; struct copies keep the old address.
        /// </summary>
        public void Dispose()
        {
            if (string_ != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(string_);
                string_ = IntPtr.Zero;
                length = 0;
            }
        }
    }

    /// <summary>
    /// A platform-safe binary container used for passing byte buffers across FFI boundaries.
    /// </summary>
    public struct LoreBinary : IDisposable
    {
        nint payload; // Must match the field name in the generated Rust struct
        nuint length; // Must match the field name in the generated Rust struct
        /// <summary>
        /// Same pointer-and-length shape as LoreString, but the bytes are copied as they are, with
        /// no encoding; null becomes an empty buffer.
        /// </summary>
        public LoreBinary(byte[] input)
        {
            input = input ?? Array.Empty<byte>();
            payload = Marshal.AllocHGlobal(input.Length);
            Marshal.Copy(input, 0, payload, input.Length);
            length = (nuint)input.Length;
        }
        /// <summary>
        /// Returns a managed copy, so the result stays valid after Dispose.
        /// </summary>
        public static unsafe byte[] ToNative(LoreBinary input)
        {
            if (input.payload == IntPtr.Zero)
            {
                return Array.Empty<byte>();
            }
            if (input.length == 0)
            {
                return Array.Empty<byte>();
            }
            var span = new Span<byte>((void*)input.payload, (int)input.length);
            return span.ToArray();
        }

        /// <summary>
        /// Frees the buffer once; later calls on this variable see IntPtr.Zero and do nothing.
        /// </summary>
        public void Dispose()
        {
            if (payload != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(payload);
                payload = IntPtr.Zero;
                length = 0;
            }
        }
    }

    /// <summary>
    /// A platform-safe binary container used for passing byte buffers across FFI boundaries. Note that this type is functionally the same as [`LoreBinary`] but uses alternate field names to support [`ByteString`].
    /// </summary>
    public struct LoreBytes : IDisposable
    {
        nint ptr; // Must match the field name in the generated Rust struct
        nuint len; // Must match the field name in the generated Rust struct
        /// <summary>
        /// Same copying as LoreBinary: null gives an empty buffer, and len equals the input's byte
        /// count.
        /// </summary>
        public LoreBytes(byte[] input)
        {
            input = input ?? Array.Empty<byte>();
            ptr = Marshal.AllocHGlobal(input.Length);
            Marshal.Copy(input, 0, ptr, input.Length);
            len = (nuint)input.Length;
        }
        public static implicit operator LoreBytes(byte[] input) => new LoreBytes(input);
        /// <summary>
        /// A zero pointer or a zero length both yield the shared empty array rather than a new one.
        /// </summary>
        public static unsafe byte[] ToNative(LoreBytes input)
        {
            if (input.ptr == IntPtr.Zero)
            {
                return Array.Empty<byte>();
            }
            if (input.len == 0)
            {
                return Array.Empty<byte>();
            }
            var span = new Span<byte>((void*)input.ptr, (int)input.len);
            return span.ToArray();
        }

        public void Dispose()
        {
            if (ptr != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(ptr);
                ptr = IntPtr.Zero;
                len = 0;
            }
        }
    }

    /// <summary>
    /// An array of 128-bit instance identifiers.
    /// </summary>
    public struct LoreInstanceIdArray : IDisposable
    {
        nint ptr; // Must match the field name in the generated Rust struct
        nuint count; // Must match the field name in the generated Rust struct
        /// <summary>
        /// Each entry is normalised through the LoreInstanceId constructor, so a null entry gives a
        /// zeroed id, and other entries are padded or truncated to 16 bytes.
        /// </summary>
        public unsafe LoreInstanceIdArray(byte[][] input)
        {
            input = input ?? Array.Empty<byte[]>();
            // The stride is the 16-byte inline size of LoreInstanceId, so three ids need 48 bytes.
            nint elementSize = Marshal.SizeOf<LoreInstanceId>();
            ptr = Marshal.AllocHGlobal(elementSize * input.Length);
            Span<LoreInstanceId> span = new Span<LoreInstanceId>((void*)ptr, input.Length);
            for (int i = 0; i < input.Length; ++i)
            {
                // Ids are written straight into the unmanaged block; they own no memory of their
                // own.
                span[i] = new LoreInstanceId(input[i]);
            }
            count = (nuint)input.Length;
        }
        public static implicit operator LoreInstanceIdArray(byte[][] input) => new LoreInstanceIdArray(input);
        public static unsafe byte[][] ToNative(LoreInstanceIdArray input)
        {
            if (input.ptr == IntPtr.Zero)
            {
                return Array.Empty<byte[]>();
            }
            if (input.count == 0)
            {
                return Array.Empty<byte[]>();
            }
            var span = new ReadOnlySpan<LoreInstanceId>((void*)input.ptr, (int)input.count);
            // Each output entry is a fresh 16-byte array from Data, even where the input entry was
            // shorter, longer or null.
            byte[][] output = new byte[span.Length][];
            for (int i = 0; i < span.Length; ++i)
            {
                output[i] = span[i].Data;
            }
            return output;
        }

        public unsafe void Dispose()
        {
            if (ptr != IntPtr.Zero)
            {
                Span<LoreInstanceId> span = new Span<LoreInstanceId>((void*)ptr, (int)count);
                for (int i = 0; i < span.Length; ++i)
                {
                    // LoreInstanceId.Dispose does nothing, so only the FreeHGlobal below actually
                    // releases memory.
                    span[i].Dispose();
                }
                Marshal.FreeHGlobal(ptr);
                ptr = IntPtr.Zero;
                count = 0;
            }
        }
    }

    /// <summary>
    /// A contiguous array of null-terminated UTF-8 strings.
    /// </summary>
    public struct LoreStringArray : IDisposable
    {
        nint ptr; // Must match the field name in the generated Rust struct
        nuint count; // Must match the field name in the generated Rust struct
        /// <summary>
        /// Uses two levels of unmanaged memory: one block of LoreString pointer-and-length pairs,
        /// plus a separate UTF-8 buffer allocated by each element.
        /// </summary>
        public unsafe LoreStringArray(string[] input)
        {
            input = input ?? Array.Empty<string>();
            // The stride is the size of one LoreString (a pointer plus a nuint), not of any text.
            // In a 64-bit process that is 16 bytes, so 4 strings need 64 bytes.
            nint elementSize = Marshal.SizeOf<LoreString>();
            ptr = Marshal.AllocHGlobal(elementSize * input.Length);
            Span<LoreString> span = new Span<LoreString>((void*)ptr, input.Length);
            for (int i = 0; i < input.Length; ++i)
            {
                // Null entries become empty strings through LoreString's own null handling.
                span[i] = new LoreString(input[i]);
            }
            count = (nuint)input.Length;
        }
        public static implicit operator LoreStringArray(string[] input) => new LoreStringArray(input);
        public static unsafe string[] ToNative(LoreStringArray input)
        {
            if (input.ptr == IntPtr.Zero)
            {
                return Array.Empty<string>();
            }
            if (input.count == 0)
            {
                return Array.Empty<string>();
            }
            var span = new ReadOnlySpan<LoreString>((void*)input.ptr, (int)input.count);
            string[] output = new string[span.Length];
            for (int i = 0; i < span.Length; ++i)
            {
                // Decodes each element's buffer into a new string; the buffers stay allocated.
                output[i] = LoreString.ToNative(span[i]);
            }
            return output;
        }

        public unsafe void Dispose()
        {
            if (ptr != IntPtr.Zero)
            {
                Span<LoreString> span = new Span<LoreString>((void*)ptr, (int)count);
                for (int i = 0; i < span.Length; ++i)
                {
                    // Each element's UTF-8 buffer is freed before the outer block, because the
                    // only pointers to those buffers live in that block.
                    span[i].Dispose();
                }
                Marshal.FreeHGlobal(ptr);
                ptr = IntPtr.Zero;
                count = 0;
            }
        }
    }

    /// <summary>
    /// A heap-allocated array of [`LoreBranchPoint`] elements. Use Dispose to release the
    /// memory when done.
    /// </summary>
    public struct LoreBranchPointArray : IDisposable
    {
        nint ptr; // Must match the field name in the generated Rust struct
        nuint count; // Must match the field name in the generated Rust struct
        /// <summary>
        /// Elements are copied by value into the block, as with the storage item arrays.
        /// </summary>
        public unsafe LoreBranchPointArray(LoreBranchPoint[] input)
        {
            input = input ?? Array.Empty<LoreBranchPoint>();
            nint elementSize = Marshal.SizeOf<LoreBranchPoint>();
            ptr = Marshal.AllocHGlobal(elementSize * input.Length);
            Span<LoreBranchPoint> span = new Span<LoreBranchPoint>((void*)ptr, input.Length);
            for (int i = 0; i < input.Length; ++i)
            {
                span[i] = input[i];
            }
            count = (nuint)input.Length;
        }
        public static implicit operator LoreBranchPointArray(LoreBranchPoint[] input) => new LoreBranchPointArray(input);
        public static unsafe LoreBranchPoint[] ToNative(LoreBranchPointArray input)
        {
            if (input.ptr == IntPtr.Zero)
            {
                return Array.Empty<LoreBranchPoint>();
            }
            if (input.count == 0)
            {
                return Array.Empty<LoreBranchPoint>();
            }
            var span = new ReadOnlySpan<LoreBranchPoint>((void*)input.ptr, (int)input.count);
            return span.ToArray();
        }

        public unsafe void Dispose()
        {
            if (ptr != IntPtr.Zero)
            {
                Span<LoreBranchPoint> span = new Span<LoreBranchPoint>((void*)ptr, (int)count);
                for (int i = 0; i < span.Length; ++i)
                {
                    // Releases whatever each LoreBranchPoint owns before the block that holds them
                    // is freed.
                    span[i].Dispose();
                }
                Marshal.FreeHGlobal(ptr);
                ptr = IntPtr.Zero;
                count = 0;
            }
        }
    }

    /// <summary>
    /// An array of 8-bit unsigned values, typically used for storing booleans.
    /// </summary>
    public struct LoreUint8Array : IDisposable
    {
        nint ptr; // Must match the field name in the generated Rust struct
        nuint count; // Must match the field name in the generated Rust struct
        /// <summary>
        /// Each bool becomes one byte, 1 for true and 0 for false, so {true, false, true} is stored
        /// as 1, 0, 1 and takes 3 bytes.
        /// </summary>
        public unsafe LoreUint8Array(bool[] input)
        {
            input = input ?? Array.Empty<bool>();
            nint elementSize = Marshal.SizeOf<byte>();
            ptr = Marshal.AllocHGlobal(elementSize * input.Length);
            Span<byte> span = new Span<byte>((void*)ptr, input.Length);
            for (int i = 0; i < input.Length; ++i)
            {
                span[i] = (byte)(input[i] ? 1 : 0);
            }
            count = (nuint)input.Length;
        }
        public static implicit operator LoreUint8Array(bool[] input) => new LoreUint8Array(input);
        public static unsafe bool[] ToNative(LoreUint8Array input)
        {
            if (input.ptr == IntPtr.Zero)
            {
                return Array.Empty<bool>();
            }
            if (input.count == 0)
            {
                return Array.Empty<bool>();
            }
            var span = new ReadOnlySpan<byte>((void*)input.ptr, (int)input.count);
            bool[] output = new bool[span.Length];
            for (int i = 0; i < span.Length; ++i)
            {
                // Any nonzero byte reads as true, so a 2 written by native code also becomes true.
                output[i] = span[i] != 0;
            }
            return output;
        }

        /// <summary>
        /// Bytes own nothing, so only the block is freed.
        /// </summary>
        public void Dispose()
        {
            if (ptr != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(ptr);
                ptr = IntPtr.Zero;
                count = 0;
            }
        }
    }

    /// <summary>
    /// An array of [`LoreMetadataType`] values.
    /// </summary>
    public struct LoreMetadataTypeArray : IDisposable
    {
        nint ptr; // Must match the field name in the generated Rust struct
        nuint count; // Must match the field name in the generated Rust struct
        public unsafe LoreMetadataTypeArray(LoreMetadataType[] input)
        {
            input = input ?? Array.Empty<LoreMetadataType>();
            nint elementSize = Marshal.SizeOf<uint>();
            ptr = Marshal.AllocHGlobal(elementSize * input.Length);
            // The values are written through a span of the enum type itself, so each slot holds
            // the value's underlying integer unchanged.
            Span<LoreMetadataType> span = new Span<LoreMetadataType>((void*)ptr, input.Length);
            for (int i = 0; i < input.Length; ++i)
            {
                span[i] = input[i];
            }
            count = (nuint)input.Length;
        }
        public static implicit operator LoreMetadataTypeArray(LoreMetadataType[] input) => new LoreMetadataTypeArray(input);
        public static unsafe LoreMetadataType[] ToNative(LoreMetadataTypeArray input)
        {
            if (input.ptr == IntPtr.Zero)
            {
                return Array.Empty<LoreMetadataType>();
            }
            if (input.count == 0)
            {
                return Array.Empty<LoreMetadataType>();
            }
            var span = new ReadOnlySpan<LoreMetadataType>((void*)input.ptr, (int)input.count);
            return span.ToArray();
        }

        /// <summary>
        /// Enum values own no memory, so only the block is freed.
        /// </summary>
        public void Dispose()
        {
            if (ptr != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(ptr);
                ptr = IntPtr.Zero;
                count = 0;
            }
        }
    }

    /// <summary>
    /// An array of 32-bit unsigned integers.
    /// </summary>
    public struct LoreUint32Array : IDisposable
    {
        nint ptr; // Must match the field name in the generated Rust struct
        nuint count; // Must match the field name in the generated Rust struct
        /// <summary>
        /// Each value takes 4 bytes, so five values need 20.
        /// </summary>
        public unsafe LoreUint32Array(uint[] input)
        {
            input = input ?? Array.Empty<uint>();
            nint elementSize = Marshal.SizeOf<uint>();
            ptr = Marshal.AllocHGlobal(elementSize * input.Length);
            Span<uint> span = new Span<uint>((void*)ptr, input.Length);
            for (int i = 0; i < input.Length; ++i)
            {
                span[i] = input[i];
            }
            count = (nuint)input.Length;
        }
        public static implicit operator LoreUint32Array(uint[] input) => new LoreUint32Array(input);
        /// <summary>
        /// Copies the values out with ToArray; the block still needs Dispose.
        /// </summary>
        public static unsafe uint[] ToNative(LoreUint32Array input)
        {
            if (input.ptr == IntPtr.Zero)
            {
                return Array.Empty<uint>();
            }
            if (input.count == 0)
            {
                return Array.Empty<uint>();
            }
            var span = new ReadOnlySpan<uint>((void*)input.ptr, (int)input.count);
            return span.ToArray();
        }

        public void Dispose()
        {
            if (ptr != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(ptr);
                ptr = IntPtr.Zero;
                count = 0;
            }
        }
    }
}
