/*
 * Mirrors a native tagged union. A tag sits at offset 0 and one payload at offset 8, which can be
 * read as an address, byte flag, binary, context, hash, number or string. The getters read
 * whichever view is asked for without checking the tag. Clone copies the whole value, then
 * rebuilds binary and string payloads from decoded data.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LoreVcs.Types.Enums;

namespace LoreVcs.Types;

[StructLayout(LayoutKind.Explicit)]
public struct LoreMetadata
{
    [FieldOffset(0)]
    private LoreMetadataTag tag;

    [FieldOffset(8)]
    private LoreAddress address;

    [FieldOffset(8)]
    private byte boolean;

    [FieldOffset(8)]
    private LoreBinary binary;

    [FieldOffset(8)]
    private LoreContext context;

    [FieldOffset(8)]
    private LoreHash hash;

    [FieldOffset(8)]
    private ulong numeric;

    [FieldOffset(8)]
    private LoreString string_;
    
    public LoreMetadataTag Tag => tag;
    public LoreAddress Address => address;
    public bool Boolean => Convert.ToBoolean(boolean);
    public byte[] Binary => LoreBinary.ToNative(binary);
    public LoreContext Context => context;
    public LoreHash Hash => hash;
    public ulong Numeric => numeric;
    public string String => LoreString.ToNative(string_);

    public LoreMetadata Clone()
    {
        var cloned = this;
        switch (tag)
        {
            case LoreMetadataTag.BINARY:
                // Viewing the copy as ulongs and stepping 1 element moves 8 bytes to the payload
                // offset; the new LoreBinary is written there in the copy, leaving the original
                // untouched.
                Unsafe.As<ulong, LoreBinary>(
                    ref Unsafe.Add(ref Unsafe.As<LoreMetadata, ulong>(ref cloned), 1)
                ) = new LoreBinary(LoreBinary.ToNative(binary));
                break;
            case LoreMetadataTag.STRING:
                Unsafe.As<ulong, LoreString>(
                    ref Unsafe.Add(ref Unsafe.As<LoreMetadata, ulong>(ref cloned), 1)
                ) = new LoreString(LoreString.ToNative(string_));
                break;
        }
        return cloned;
    }
}
