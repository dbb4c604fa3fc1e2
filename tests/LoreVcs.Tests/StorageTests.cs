/*
 * Tests storage handles against the native library: opening in-memory stores, putting blobs and
 * files, reading back bytes, files and metadata, uploading, copying, obliterating, flushing and
 * closing. Put and Get chain together: Put returns the addresses from its completion events, and
 * Get requests those addresses with ids counted from 0. Several tests put the same bytes into
 * separate stores and require identical hashes, so an address depends only on content. Once a
 * handle is closed, or an address obliterated, later calls on it are refused with
 * ADDRESS_NOT_FOUND.
 */
using LoreVcs.Interop;
using LoreVcs.Types;
using LoreVcs.Types.Args;
using LoreVcs.Types.Enums;
using LoreVcs.Types.Events;
using Xunit;
using static LoreVcs.Tests.Lorelib;

namespace LoreVcs.Tests;

public class StorageTests
{
    /// <summary>
    /// Two blobs of different lengths (10 and 6 bytes), so size checks can tell them apart.
    /// </summary>
    private static readonly byte[][] Blobs = { "first blob"u8.ToArray(), "second"u8.ToArray() };

    private static LoreStore Open() =>
        One<LoreStorageOpenedEventData>(Collect(new LoreStorageOpenArgs { RepositoryPath = "/work/repo", InMemory = true }, Native.LoreStorageOpen, Native.LoreStorageOpenAsync)).HandleId;

    private static LoreAddress[] Put(LoreStore store, byte[][] blobs, bool async = false)
    {
        // Item ids start at 10, so a completion echoing back 10 and 11 can be told apart from the
        // item's position. Each item carries a one-byte context of 7.
        var items = blobs.Select((b, i) => new LoreStoragePutItem { Id = (ulong)i + 10, Context = new byte[] { 7 }, Data = b }).ToArray();
        var args = new LoreStoragePutArgs { Handle = store, Items = items };
        var events = async ? CollectAsync(args, Native.LoreStoragePut, Native.LoreStoragePutAsync) : Collect(args, Native.LoreStoragePut, Native.LoreStoragePutAsync);
        var done = events.OfType<LoreStoragePutItemCompleteEventData>().ToList();
        // Completions must come back in put order with the echoed ids. Take trims the expected ids
        // when only one blob is put.
        Assert.Equal(new[] { 10UL, 11UL }.Take(blobs.Length), done.Select(d => d.Id));
        // The addresses keep completion order, so index i holds the address of Blobs[i].
        return done.Select(d => d.Address).ToArray();
    }

    private static List<LoreEvent> Get(LoreStore store, LoreAddress[] addresses) =>
        CollectAsync(new LoreStorageGetArgs { Handle = store, Items = addresses.Select((a, i) => new LoreStorageGetItem { Id = (ulong)i, Address = a }).ToArray() }, Native.LoreStorageGet, Native.LoreStorageGetAsync);

    [Fact]
    public void OpenGivesANewHandleEachTime()
    {
        var opened = CollectAsync(new LoreStorageOpenArgs { InMemory = true }, Native.LoreStorageOpen, Native.LoreStorageOpenAsync);
        // The handle id must not be 0, and a second open must give a different id.
        Assert.NotEqual(0UL, One<LoreStorageOpenedEventData>(opened).HandleId);
        Assert.NotEqual(One<LoreStorageOpenedEventData>(opened).HandleId, Open().HandleId);
    }

    [Fact]
    public void CloseReleasesTheHandle()
    {
        var store = Open();
        // The close must give status 0. Afterwards a flush on the same handle and a second close
        // must both be refused.
        Assert.Equal(0, Status(Collect(new LoreStorageCloseArgs { Handle = store }, Native.LoreStorageClose, Native.LoreStorageCloseAsync)));
        Refused(Collect(new LoreStorageFlushArgs { Handle = store }, Native.LoreStorageFlush, Native.LoreStorageFlushAsync), LoreErrorCode.ADDRESS_NOT_FOUND);
        Refused(CollectAsync(new LoreStorageCloseArgs { Handle = store }, Native.LoreStorageClose, Native.LoreStorageCloseAsync), LoreErrorCode.ADDRESS_NOT_FOUND);
    }

    [Fact]
    public void FlushAnOpenHandleSucceeds() =>
        Assert.Equal(new[] { LoreEventTag.COMPLETE, LoreEventTag.END }, Tags(CollectAsync(new LoreStorageFlushArgs { Handle = Open() }, Native.LoreStorageFlush, Native.LoreStorageFlushAsync)));

    [Fact]
    public void PutHoldsEachItemUnderTheDigestOfItsBytes()
    {
        var store = Open();
        var addresses = Put(store, Blobs);
        Assert.NotEqual(addresses[0].Hash.Data, addresses[1].Hash.Data);
        // The one-byte context 7 comes back padded with 15 zero bytes to 16 bytes.
        Assert.Equal(new byte[] { 7 }.Concat(new byte[15]), addresses[0].Context.Data);
        // The first blob alone, put into a new store through the async path, must get the same
        // hash as before.
        Assert.Equal(addresses[0].Hash.Data, Put(Open(), Blobs[..1], async: true)[0].Hash.Data);
    }

    [Fact]
    public void PutFileReadsEachFile()
    {
        var store = Open();
        // Writes each blob to its own temp file, so the put-file call can be compared with a
        // direct put of the same bytes.
        var paths = Blobs.Select(b => { var path = Path.GetTempFileName(); File.WriteAllBytes(path, b); return path; }).ToArray();
        var items = paths.Select((p, i) => new LoreStoragePutFileItem { Id = (ulong)i, Path = p }).ToArray();
        var done = CollectAsync(new LoreStoragePutFileArgs { Handle = store, Items = items }, Native.LoreStoragePutFile, Native.LoreStoragePutFileAsync).OfType<LoreStoragePutItemCompleteEventData>().ToList();
        var put = Put(store, Blobs);
        // The file puts must give the same hashes, in the same order, as putting the blobs
        // directly.
        Assert.Equal(put.Select(a => a.Hash.Data), done.Select(d => d.Address.Hash.Data));
        Assert.Equal(Blobs[1], Get(store, new[] { done[1].Address }).OfType<LoreStorageGetDataEventData>().Single().Bytes);
        // The first file put into a fresh store through Collect must give the same hash again.
        var again = Collect(new LoreStoragePutFileArgs { Handle = Open(), Items = items[..1] }, Native.LoreStoragePutFile, Native.LoreStoragePutFileAsync);
        Assert.Equal(put[0].Hash.Data, One<LoreStoragePutItemCompleteEventData>(again).Address.Hash.Data);
    }

    [Fact]
    public void UploadMakesEachHeldItemDurable()
    {
        var store = Open();
        var addresses = Put(store, Blobs);
        var events = Collect(new LoreStorageUploadArgs { Handle = store, Items = addresses.Select((a, i) => new LoreStorageUploadItem { Id = (ulong)i + 1, Address = a }).ToArray() }, Native.LoreStorageUpload, Native.LoreStorageUploadAsync);
        var done = events.OfType<LoreStorageUploadItemCompleteEventData>().ToList();
        Assert.Equal(new[] { 1UL, 2UL }, done.Select(d => d.Id));
        // Each item that was put earlier must report AlreadyDurable. A second upload of an item
        // already uploaded must still complete and echo its id, 3.
        Assert.All(done, d => Assert.True(d.AlreadyDurable));
        var again = CollectAsync(new LoreStorageUploadArgs { Handle = store, Items = new[] { new LoreStorageUploadItem { Id = 3, Address = addresses[0] } } }, Native.LoreStorageUpload, Native.LoreStorageUploadAsync);
        Assert.Equal(3UL, One<LoreStorageUploadItemCompleteEventData>(again).Id);
    }

    [Fact]
    public void CopyEchoesEachItemsPartitionsAndContext()
    {
        var store = Open();
        var addresses = Put(store, Blobs);
        var items = addresses.Select((a, i) => new LoreStorageCopyItem { Id = (ulong)i, SourceAddress = a, SourcePartition = new byte[] { 1 }, TargetPartition = new byte[] { 2 }, TargetContext = new byte[] { 3 } }).ToArray();
        var done = CollectAsync(new LoreStorageCopyArgs { Handle = store, Items = items }, Native.LoreStorageCopy, Native.LoreStorageCopyAsync).OfType<LoreStorageCopyItemCompleteEventData>().ToList();
        // Each copy completion must echo its source address, target partition and target context.
        // Here the second one must echo the second blob's hash, partition 2 and context 3.
        Assert.Equal(2, done.Count);
        Assert.Equal(addresses[1].Hash.Data, done[1].SourceAddress.Hash.Data);
        Assert.Equal((2, 3), (done[1].TargetPartition[0], done[1].TargetContext[0]));
        // The bytes stored at the source addresses must be unchanged after the copy, and again
        // after the one-item copy that follows.
        Assert.Equal(Blobs, Get(store, addresses).OfType<LoreStorageGetDataEventData>().Select(d => d.Bytes));
        Assert.Single(Collect(new LoreStorageCopyArgs { Handle = store, Items = items[..1] }, Native.LoreStorageCopy, Native.LoreStorageCopyAsync).OfType<LoreStorageCopyItemCompleteEventData>());
        Assert.Equal(Blobs, Get(store, addresses).OfType<LoreStorageGetDataEventData>().Select(d => d.Bytes));
    }

    [Fact]
    public void ObliterateRemovesEachItem()
    {
        var store = Open();
        var addresses = Put(store, Blobs);
        var events = Collect(new LoreStorageObliterateArgs { Handle = store, Items = addresses.Select(a => new LoreStorageObliterateItem { Address = a }).ToArray() }, Native.LoreStorageObliterate, Native.LoreStorageObliterateAsync);
        // Both obliterate completions must report LocalSuccess.
        Assert.All(events.OfType<LoreStorageObliterateItemCompleteEventData>(), d => Assert.True(d.LocalSuccess));
        Assert.Equal(2, events.OfType<LoreStorageObliterateItemCompleteEventData>().Count());
        // After the obliterate, a read of the first address must be refused. Obliterating the
        // second address a second time must also be refused.
        Refused(Get(store, addresses[..1]), LoreErrorCode.ADDRESS_NOT_FOUND);
        Refused(CollectAsync(new LoreStorageObliterateArgs { Handle = store, Items = new[] { new LoreStorageObliterateItem { Address = addresses[1] } } }, Native.LoreStorageObliterate, Native.LoreStorageObliterateAsync), LoreErrorCode.ADDRESS_NOT_FOUND);
    }

    [Fact]
    public void GetReturnsEachItemsBytes()
    {
        var store = Open();
        var events = Get(store, Put(store, Blobs));
        // Each header's SizeContent must equal its blob's length (10, then 6), and the data events
        // must carry the bytes in put order.
        Assert.Equal(Blobs.Select(b => (ulong)b.Length), events.OfType<LoreStorageGetHeaderEventData>().Select(h => h.SizeContent));
        Assert.Equal(Blobs, events.OfType<LoreStorageGetDataEventData>().Select(d => d.Bytes));
        Assert.Equal(new[] { 0UL, 1UL }, events.OfType<LoreStorageGetItemCompleteEventData>().Select(d => d.Id));
    }

    [Fact]
    public void GetFileWritesEachItemsBytes()
    {
        var store = Open();
        var addresses = Put(store, Blobs);
        // Builds one temp path per blob for the files to be written to.
        var paths = Blobs.Select(_ => Path.Combine(Path.GetTempPath(), Unique("get"))).ToArray();
        var items = addresses.Select((a, i) => new LoreStorageGetFileItem { Id = (ulong)i, Address = a, Path = paths[i] }).ToArray();
        // The first item is fetched through Collect and the second through CollectAsync. Both must
        // give status 0 and write exactly the blob's bytes to the file.
        Assert.Equal(0, Status(Collect(new LoreStorageGetFileArgs { Handle = store, Items = items[..1] }, Native.LoreStorageGetFile, Native.LoreStorageGetFileAsync)));
        Assert.Equal(0, Status(CollectAsync(new LoreStorageGetFileArgs { Handle = store, Items = items[1..] }, Native.LoreStorageGetFile, Native.LoreStorageGetFileAsync)));
        Assert.Equal(Blobs, paths.Select(File.ReadAllBytes));
    }

    [Fact]
    public void GetMetadataGivesEachItemsSize()
    {
        var store = Open();
        var addresses = Put(store, Blobs);
        var done = CollectAsync(new LoreStorageGetMetadataArgs { Handle = store, Items = addresses.Select(a => new LoreStorageGetMetadataItem { Address = a }).ToArray() }, Native.LoreStorageGetMetadata, Native.LoreStorageGetMetadataAsync)
            .OfType<LoreStorageGetMetadataItemCompleteEventData>();
        // SizeContent must equal each blob's length. A single lookup of the second address must
        // report a SizePayload of 6 as well.
        Assert.Equal(Blobs.Select(b => (ulong)b.Length), done.Select(d => d.Fragment.SizeContent));
        var again = Collect(new LoreStorageGetMetadataArgs { Handle = store, Items = new[] { new LoreStorageGetMetadataItem { Address = addresses[1] } } }, Native.LoreStorageGetMetadata, Native.LoreStorageGetMetadataAsync);
        Assert.Equal((uint)Blobs[1].Length, One<LoreStorageGetMetadataItemCompleteEventData>(again).Fragment.SizePayload);
    }

    [Fact]
    public void AnEmptyHandleIsRefusedAndAnUnknownOneGivesStatusTwo()
    {
        // Default flush args carry no handle and must be refused with INVALID_ARGUMENTS and
        // "handle is empty". A handle id that was never opened must instead be refused with
        // ADDRESS_NOT_FOUND.
        Assert.Equal("handle is empty", Refused(Collect(new LoreStorageFlushArgs(), Native.LoreStorageFlush, Native.LoreStorageFlushAsync), LoreErrorCode.INVALID_ARGUMENTS).ErrorInner);
        Refused(Collect(new LoreStorageGetArgs { Handle = 987654, Items = new[] { new LoreStorageGetItem() } }, Native.LoreStorageGet, Native.LoreStorageGetAsync), LoreErrorCode.ADDRESS_NOT_FOUND);
    }
}
