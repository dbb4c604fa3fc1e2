/*
 * Reports an obliteration: the targeted content address and how many fragments and payloads were
 * removed. The wrapper checks for Dispose and a zero pointer before each read of the sequential
 * struct. Clone builds a FILE_OBLITERATE record holding Address.Clone() and the two counts.
 */
namespace LoreVcs.Types.Events
{
    using System;
    using System.Runtime.InteropServices;
    using LoreVcs.Types.Enums;

    /// <summary>
    /// Layout follows declaration order; since both counts are nuint, their width and the struct's
    /// size depend on the process pointer size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct _LoreFileObliterateEventData
    {
        /** Address to be obliterated */
        private LoreAddress address;
        /** Number of fragments obliterated */
        private nuint num_fragments;
        /** Number of fragment payloads obliterated */
        private nuint num_payloads;

        public LoreAddress Address => this.address;
        /// <summary>
        /// nuint is 4 bytes in a 32-bit process and 8 bytes in a 64-bit one, so the largest count
        /// it can hold differs by platform.
        /// </summary>
        public nuint NumFragments => this.num_fragments;
        public nuint NumPayloads => this.num_payloads;
    }

    public sealed unsafe class LoreFileObliterateEventDataFFI : IDisposable
    {
        private _LoreFileObliterateEventData* loreEvent;
        private bool disposed;

        private LoreFileObliterateEventDataFFI(_LoreFileObliterateEventData* input)
        {
            this.loreEvent = input;
        }

        internal static LoreFileObliterateEventDataFFI From(_LoreFileObliterateEventData* input)
        {
            return new LoreFileObliterateEventDataFFI(input);
        }
        private void VerifyPropertyAccess()
        {
            if (this.disposed || (nint)this.loreEvent == 0)
            {
                throw new ObjectDisposedException("LoreEventFFI can be decoded only inside the event callback handler.");
            }
        }
        public LoreAddress Address
        {
            get
            {
                VerifyPropertyAccess();
                return (*loreEvent).Address;
            }
        }
        public nuint NumFragments
        {
            get
            {
                VerifyPropertyAccess();
                return (*loreEvent).NumFragments;
            }
        }
        public nuint NumPayloads
        {
            get
            {
                VerifyPropertyAccess();
                return (*loreEvent).NumPayloads;
            }
        }

        /// <summary>
        /// The address goes through its own Clone method, while the two counts are copied as plain
        /// values.
        /// </summary>
        public LoreFileObliterateEventData Clone()
        {
            this.VerifyPropertyAccess();
            return new LoreFileObliterateEventData
            {
                Address = this.Address.Clone(),
                NumFragments = this.NumFragments,
                NumPayloads = this.NumPayloads,
            };
        }

        public void Dispose()
        {
            this.disposed = true;
        }
    }

    public sealed class LoreFileObliterateEventData : LoreEvent
    {
        /// <summary>
        /// Has no initializer, so a record built with new holds the default Address until one is
        /// set.
        /// </summary>
        public LoreAddress Address { get; set; }
        public nuint NumFragments { get; set; }
        public nuint NumPayloads { get; set; }

        public LoreFileObliterateEventData()
            : base(LoreEventTag.FILE_OBLITERATE)
        {
        }
    }
}
