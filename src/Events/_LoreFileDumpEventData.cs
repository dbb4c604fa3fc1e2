namespace LoreVcs.Types.Events
{
    using System;
    using System.Runtime.InteropServices;
    using LoreVcs.Types.Enums;

    /// <summary>
    /// Must match the native dump layout. The final byte flag reads as true for any nonzero value.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct _LoreFileDumpEventData
    {
        /** File fragment content address */
        private LoreAddress address;
        /** Fragment flags */
        private uint flags;
        /** Payload size */
        private uint size_payload;
        /** Content size */
        private ulong size_content;
        /** True if user input content matched address */
        private byte match_made;

        public LoreAddress Address => this.address;
        public uint Flags => this.flags;
        public uint SizePayload => this.size_payload;
        public ulong SizeContent => this.size_content;
        public bool MatchMade => Convert.ToBoolean(match_made);
    }
}
