using LoreVcs.Types;
using LoreVcs.Types.Enums;
using System;

namespace LoreVcs.Types
{
    /// <summary>
    /// A handle to a stored item, used to track and release stored blobs.
    /// </summary>
    public struct LoreStore : IDisposable
    {
        /// <summary>
        /// A handle that does not refer to anything. Serves as "null" and as a safe default to initialize or replace a handle variable.
        /// </summary>
        public static readonly LoreStore Invalid = default;

        /// <summary>
        /// Opaque id issued by the native side. The zero value is what Invalid holds.
        /// </summary>
        private ulong handle_id;
        public LoreStore(ulong input)
        {
            handle_id = input;
        }
        public static implicit operator LoreStore(ulong input) => new LoreStore(input);
        public ulong HandleId
        {
            get => handle_id;
        }
        /// <summary>
        /// Releases nothing. The struct only carries the id, so copies of it can be passed around
        /// freely.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
