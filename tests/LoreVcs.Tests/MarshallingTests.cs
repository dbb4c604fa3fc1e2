/*
 * Checks the interop value types directly: string and string-array marshalling, fixed-width hash
 * and id buffers, and metadata cloning. Unsafe reads and writes raw fields, relying on layout. The
 * second pointer-sized word of LoreString holds a length. LoreMetadata keeps its tag at offset 0
 * and its payload in the second 8-byte word.
 */
using System.Runtime.CompilerServices;
using LoreVcs.Types;
using LoreVcs.Types.Enums;
using Xunit;

namespace LoreVcs.Tests;

public class MarshallingTests
{
    [Fact]
    public void LoreStringCountsUtf8BytesAndReadsNullAsEmpty()
    {
        var text = new LoreString("héllo€");
        // The text has 6 characters but 9 UTF-8 bytes: four ASCII letters, 2 bytes for é and 3 for
        // €.
        Assert.Equal((nuint)9, Unsafe.Add(ref Unsafe.As<LoreString, nuint>(ref text), 1));
        Assert.Equal("héllo€", LoreString.ToNative(text));
        text.Dispose();
        // After Dispose, as with null or default, the string reads back as empty.
        Assert.Equal(string.Empty, LoreString.ToNative(text));
        Assert.Equal(string.Empty, LoreString.ToNative(new LoreString(null!)));
        Assert.Equal(string.Empty, LoreString.ToNative(default));
    }

    [Fact]
    public void LoreStringArrayRoundTripsWithNullEntryAsEmpty()
    {
        var array = new LoreStringArray(new[] { "a", null!, "ç/d" });
        // A null entry comes back as an empty string.
        Assert.Equal(new[] { "a", "", "ç/d" }, LoreStringArray.ToNative(array));
        array.Dispose();
        Assert.Empty(LoreStringArray.ToNative(array));
    }

    [Fact]
    public void HashesAndIdsTruncateAndPadTheirInput()
    {
        var longInput = Enumerable.Range(1, 40).Select(i => (byte)i).ToArray();
        // Input bytes are 1 to 40. LoreHash keeps the first 32, and 20 bytes are zero-padded to
        // 32.
        Assert.Equal(longInput[..32], new LoreHash(longInput).Data);
        Assert.Equal(longInput[..20].Concat(new byte[12]), new LoreHash(longInput[..20]).Data);
        Assert.Equal(new byte[32], new LoreHash(null!).Data);
        // LoreContext and LoreBranchId are 16 bytes wide; 3 input bytes get 13 zeros.
        Assert.Equal(longInput[..16], new LoreContext(longInput).Data);
        Assert.Equal(longInput[..3].Concat(new byte[13]), new LoreBranchId(longInput[..3]).Data);
    }

    [Fact]
    public void MetadataCloneOwnsItsStringAndBinaryValue()
    {
        var text = MakeMetadata(LoreMetadataTag.STRING, new LoreString("value"));
        var textClone = text.Clone();
        Payload<LoreString>(ref text).Dispose();
        // The clone still reads "value" after the original payload is disposed, so it holds its
        // own copy.
        Assert.Equal("value", textClone.String);
        Assert.Equal(LoreMetadataTag.STRING, textClone.Tag);

        var binary = MakeMetadata(LoreMetadataTag.BINARY, new LoreBinary(new byte[] { 1, 2, 3 }));
        var binaryClone = binary.Clone();
        Payload<LoreBinary>(ref binary).Dispose();
        Assert.Equal(new byte[] { 1, 2, 3 }, binaryClone.Binary);
        Payload<LoreBinary>(ref binaryClone).Dispose();
    }

    private static LoreMetadata MakeMetadata<T>(LoreMetadataTag tag, T payload)
    {
        var metadata = new LoreMetadata();
        Unsafe.As<LoreMetadata, LoreMetadataTag>(ref metadata) = tag;
        Payload<T>(ref metadata) = payload;
        return metadata;
    }

    /// <summary>
    /// Returns a ref to the second 8-byte word reinterpreted as T, so writes through it change the
    /// metadata in place.
    /// </summary>
    private static ref T Payload<T>(ref LoreMetadata metadata) =>
        ref Unsafe.As<ulong, T>(ref Unsafe.Add(ref Unsafe.As<LoreMetadata, ulong>(ref metadata), 1));
}
