/*
 * Reports a hashed file's path, size and hash. The wrapper guards each read of the sequential
 * struct with a disposed check and a zero-pointer check. Clone builds a FILE_HASH record with the
 * path decoded, the size as is and the hash turned into bytes through Data.
 */
namespace LoreVcs.Types.Events
{
    using System;
    using System.Runtime.InteropServices;
    using LoreVcs.Types.Enums;

    /// <summary>
    /// Declaration order fixes the layout: path, then the ulong size, then the hash.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct _LoreFileHashEventData
    {
        /** Path */
        private LoreString path;
        /** File size */
        private ulong size;
        /** File hash */
        private LoreHash hash;

        public string Path => LoreString.ToNative(this.path);
        public ulong Size => this.size;
        public LoreHash Hash => this.hash;
    }

    public sealed unsafe class LoreFileHashEventDataFFI : IDisposable
    {
        private _LoreFileHashEventData* loreEvent;
        private bool disposed;

        private LoreFileHashEventDataFFI(_LoreFileHashEventData* input)
        {
            this.loreEvent = input;
        }

        internal static LoreFileHashEventDataFFI From(_LoreFileHashEventData* input)
        {
            return new LoreFileHashEventDataFFI(input);
        }
        /// <summary>
        /// Every getter and Clone call this first, so none of them dereference the pointer after
        /// Dispose or when it is zero.
        /// </summary>
        private void VerifyPropertyAccess()
        {
            if (this.disposed || (nint)this.loreEvent == 0)
            {
                throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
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
        public ulong Size
        {
            get
            {
                VerifyPropertyAccess();
                return (*loreEvent).Size;
            }
        }
        public LoreHash Hash
        {
            get
            {
                VerifyPropertyAccess();
                return (*loreEvent).Hash;
            }
        }

        public LoreFileHashEventData Clone()
        {
            this.VerifyPropertyAccess();
            return new LoreFileHashEventData
            {
                Path = this.Path,
                Size = this.Size,
                Hash = this.Hash.Data,
            };
        }

        /// <summary>
        /// Only sets the flag; after it, Size, Path, Hash and Clone all throw.
        /// </summary>
        public void Dispose()
        {
            this.disposed = true;
        }
    }

    public sealed class LoreFileHashEventData : LoreEvent
    {
        public ulong Size { get; set; }

        public string Path { get; set; } = string.Empty;
        /// <summary>
        /// Starts as an empty array; Clone replaces it with the hash's Data.
        /// </summary>
        public byte[] Hash { get; set; } = [];

        public LoreFileHashEventData()
            : base(LoreEventTag.FILE_HASH)
        {
        }
    }
}
