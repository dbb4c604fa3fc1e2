/*
 * Exercises repository operations. Calls made through InRepository carry the working path
 * "/work/repo", and the tests check that it is echoed back. Several tests run the blocking and
 * non-blocking forms with equal arguments and require equal ids. Metadata tests set, read and
 * clear values under unique keys and finish with refusals of empty input.
 */
using LoreVcs.Interop;
using LoreVcs.Types.Args;
using LoreVcs.Types.Enums;
using LoreVcs.Types.Events;
using Xunit;
using static LoreVcs.Tests.Lorelib;

namespace LoreVcs.Tests;

public class RepositoryTests
{
    /// <summary>
    /// Sets only RepositoryPath in the global arguments; the operation's own arguments stay as
    /// given.
    /// </summary>
    private static LoreExecutor<T> InRepository<T>(T args, LoreFunction<T> function, LoreFunctionAsync<T> functionAsync) =>
        new(new LoreGlobalArgs { RepositoryPath = "/work/repo" }, args, function, functionAsync);

    [Fact]
    public void CreateNamesTheRepositoryAndItsPath()
    {
        var args = new LoreRepositoryCreateArgs { RepositoryUrl = "lore://host/game", Description = "d" };
        var created = One<LoreRepositoryCreateEventData>(InRepository(args, Native.LoreRepositoryCreate, Native.LoreRepositoryCreateAsync).Collect());
        // Both forms with the same arguments must yield the same 16-byte id.
        Assert.Equal(created.Id, One<LoreRepositoryCreateEventData>(InRepository(args, Native.LoreRepositoryCreate, Native.LoreRepositoryCreateAsync).CollectAsync().Result).Id);
        // The name comes from the URL and the path from the global RepositoryPath.
        Assert.Equal(("lore://host/game", "/work/repo"), (created.Name, created.Path));
        Assert.Equal(16, created.Id.Length);
    }

    [Fact]
    public void CloneCountsTheRootFilesAsked()
    {
        var events = InRepository(new LoreRepositoryCloneArgs { RepositoryUrl = "lore://host/game", Revision = "r1", RootFiles = new[] { "a", "b" } }, Native.LoreRepositoryClone, Native.LoreRepositoryCloneAsync).CollectAsync().Result;
        // The full tag order is asserted, so no extra events are allowed.
        Assert.Equal(new[] { LoreEventTag.REPOSITORY_CLONE_BEGIN, LoreEventTag.REPOSITORY_CLONE_PROGRESS, LoreEventTag.REPOSITORY_CLONE_END, LoreEventTag.COMPLETE, LoreEventTag.END }, Tags(events));
        Assert.Equal("/work/repo", One<LoreRepositoryCloneBeginEventData>(events).Path);
        // Two root files were asked for, so the progress and end events both count 2.
        Assert.Equal(2UL, One<LoreRepositoryCloneProgressEventData>(events).Count.FileCount);
        Assert.Equal(2UL, One<LoreRepositoryCloneEndEventData>(events).Count.FileCount);
        // The revision reported at the start is the one reported at the end.
        Assert.Equal(One<LoreRepositoryCloneBeginEventData>(events).Revision, One<LoreRepositoryCloneEndEventData>(events).Revision);
    }

    [Fact]
    public void InfoGivesTheRepositoryAskedFor()
    {
        var data = One<LoreRepositoryDataEventData>(InRepository(new LoreRepositoryInfoArgs { RepositoryUrl = "lore://host/game" }, Native.LoreRepositoryInfo, Native.LoreRepositoryInfoAsync).Collect());
        Assert.Equal(data.Id, One<LoreRepositoryDataEventData>(InRepository(new LoreRepositoryInfoArgs(), Native.LoreRepositoryInfo, Native.LoreRepositoryInfoAsync).CollectAsync().Result).Id);
        Assert.Equal(("lore://host/game", "/work/repo"), (data.RemoteUrl, data.Name));
    }

    /// <summary>
    /// The list entry's Name echoes the URL that was asked for.
    /// </summary>
    [Fact]
    public void ListNamesTheUrlAsked() =>
        Assert.Equal("lore://host", One<LoreRepositoryListEntryEventData>(Both(new LoreRepositoryListArgs { Url = "lore://host" }, Native.LoreRepositoryList, Native.LoreRepositoryListAsync)).Name);

    [Fact]
    public void StatusSendsEachPathAndCountsThem()
    {
        // Count = true adds a count event alongside the per-file events.
        var events = Both(new LoreRepositoryStatusArgs { Paths = new[] { "a.txt", "b.txt" }, Count = true }, Native.LoreRepositoryStatus, Native.LoreRepositoryStatusAsync);
        Assert.Equal(new[] { "a.txt", "b.txt" }, events.OfType<LoreRepositoryStatusFileEventData>().Select(f => f.Path));
        Assert.Equal(2UL, One<LoreRepositoryStatusCountEventData>(events).Files);
        // The revision event comes first, and the summary is third from the end.
        Assert.Equal(LoreEventTag.REPOSITORY_STATUS_REVISION, events[0].Tag);
        Assert.Equal(LoreEventTag.REPOSITORY_STATUS_SUMMARY, events[^3].Tag);
    }

    [Fact]
    public void DumpSendsTheStateAndANode()
    {
        var events = Both(new LoreRepositoryDumpArgs { Path = "src", MaxDepth = 2 }, Native.LoreRepositoryDump, Native.LoreRepositoryDumpAsync);
        // Take(4) checks only the first four tags and leaves any later events unchecked.
        Assert.Equal(new[] { LoreEventTag.REPOSITORY_DUMP_BEGIN, LoreEventTag.REPOSITORY_STATE_DUMP, LoreEventTag.REPOSITORY_STATE_DUMP_NODE, LoreEventTag.REPOSITORY_DUMP_END }, Tags(events).Take(4));
        // The single node is named after the requested Path.
        Assert.Equal("src", One<LoreRepositoryStateDumpNodeEventData>(events).Name);
    }

    /// <summary>
    /// Flush, GC and release are checked only by the tag of their first event.
    /// </summary>
    [Fact]
    public void FlushReportsProgress() =>
        Assert.Equal(LoreEventTag.PROGRESS, Both(new LoreRepositoryFlushArgs(), Native.LoreRepositoryFlush, Native.LoreRepositoryFlushAsync)[0].Tag);

    [Fact]
    public void GcReportsMaintenance() =>
        Assert.Equal(LoreEventTag.MAINTENANCE, Both(new LoreRepositoryGcArgs(), Native.LoreRepositoryGc, Native.LoreRepositoryGcAsync)[0].Tag);

    [Fact]
    public void ReleaseReportsProgress() =>
        Assert.Equal(LoreEventTag.PROGRESS, Both(new LoreRepositoryReleaseArgs(), Native.LoreRepositoryRelease, Native.LoreRepositoryReleaseAsync)[0].Tag);

    [Fact]
    public void ConfigGetNamesTheKey() =>
        Assert.Equal("core.cache", One<LoreRepositoryConfigGetEventData>(Both(new LoreRepositoryConfigGetArgs { Key = "core.cache" }, Native.LoreRepositoryConfigGet, Native.LoreRepositoryConfigGetAsync)).Key);

    [Fact]
    public void UpdatePathGivesTheRepositoryAtItsPath()
    {
        // Both forms, with default arguments, report the working path as Name.
        Assert.Equal("/work/repo", One<LoreRepositoryDataEventData>(InRepository(new LoreRepositoryUpdatePathArgs(), Native.LoreRepositoryUpdatePath, Native.LoreRepositoryUpdatePathAsync).CollectAsync().Result).Name);
        Assert.Equal("/work/repo", One<LoreRepositoryDataEventData>(InRepository(new LoreRepositoryUpdatePathArgs(), Native.LoreRepositoryUpdatePath, Native.LoreRepositoryUpdatePathAsync).Collect()).Name);
    }

    /// <summary>
    /// The listed instance carries a 16-byte id.
    /// </summary>
    [Fact]
    public void InstanceListSendsAnInstance() =>
        Assert.Equal(16, One<LoreRepositoryInstanceEventData>(Both(new LoreRepositoryInstanceListArgs(), Native.LoreRepositoryInstanceList, Native.LoreRepositoryInstanceListAsync)).InstanceId.Length);

    [Fact]
    public void InstancePruneSendsAnInstance() =>
        Assert.Single(Both(new LoreRepositoryInstancePruneArgs(), Native.LoreRepositoryInstancePrune, Native.LoreRepositoryInstancePruneAsync).OfType<LoreRepositoryInstanceEventData>());

    [Fact]
    public void VerifyStateSendsAFragmentWhoseMatchReadsBack()
    {
        var events = Both(new LoreRepositoryVerifyStateArgs { Path = "src", Heal = true }, Native.LoreRepositoryVerifyState, Native.LoreRepositoryVerifyStateAsync);
        var fragment = One<LoreRepositoryVerifyFragmentEventData>(events);
        // The fragment echoes Path as IndexPath and reports one match.
        Assert.Equal(("src", 1U), (fragment.IndexPath, fragment.MatchCount));
        var match = Assert.Single(fragment.Matches);
        // The single match has index 1 and a 32-byte address hash.
        Assert.Equal((1U, 32), (match.Index, match.AddressHash.Length));
        Assert.NotEqual(new byte[32], match.AddressHash);
        // The verify end event sits third from the end.
        Assert.Equal(LoreEventTag.REPOSITORY_VERIFY_STATE_END, events[^3].Tag);
    }

    [Fact]
    public void StoreImmutableQueryCarriesTheAddressDigest()
    {
        var first = One<LoreRepositoryStoreImmutableQueryEventData>(Both(new LoreRepositoryStoreImmutableQueryArgs { Address = "abc" }, Native.LoreRepositoryStoreImmutableQuery, Native.LoreRepositoryStoreImmutableQueryAsync));
        var other = One<LoreRepositoryStoreImmutableQueryEventData>(Collect(new LoreRepositoryStoreImmutableQueryArgs { Address = "abd" }, Native.LoreRepositoryStoreImmutableQuery, Native.LoreRepositoryStoreImmutableQueryAsync));
        // Addresses that differ in one character must give different hash data.
        Assert.NotEqual(other.Address.Hash.Data, first.Address.Hash.Data);
    }

    /// <summary>
    /// Reads one key through the non-blocking form and returns all events, so callers can also
    /// check for refusals.
    /// </summary>
    private static List<LoreEvent> Get(string key) =>
        CollectAsync(new LoreRepositoryMetadataGetArgs { Key = key }, Native.LoreRepositoryMetadataGet, Native.LoreRepositoryMetadataGetAsync);

    [Fact]
    public void MetadataSetSendsEachKey()
    {
        var keys = new[] { Unique("k"), Unique("k") };
        // Keys, Values and Formats are parallel arrays: index i of each describes one entry.
        var set = CollectAsync(new LoreRepositoryMetadataSetArgs { Keys = keys, Values = new[] { "5", "v" }, Formats = new[] { LoreMetadataType.NUMERIC, LoreMetadataType.STRING } },
            Native.LoreRepositoryMetadataSet, Native.LoreRepositoryMetadataSetAsync);
        // One metadata event per key, in request order.
        Assert.Equal(keys, set.OfType<LoreMetadataEventData>().Select(m => m.Key));
    }

    [Fact]
    public void MetadataGetReadsBackWhatSetWrote()
    {
        var key = Unique("k");
        Collect(new LoreRepositoryMetadataSetArgs { Keys = new[] { key }, Values = new[] { "5" }, Formats = new[] { LoreMetadataType.NUMERIC } }, Native.LoreRepositoryMetadataSet, Native.LoreRepositoryMetadataSetAsync);
        var value = One<LoreMetadataEventData>(Get(key)).Value;
        // The value "5" stored as NUMERIC reads back with a NUMERIC tag and the number 5.
        Assert.Equal((LoreMetadataTag.NUMERIC, 5UL), (value.Tag, value.Numeric));
        Assert.Equal(5UL, One<LoreMetadataEventData>(Collect(new LoreRepositoryMetadataGetArgs { Key = key }, Native.LoreRepositoryMetadataGet, Native.LoreRepositoryMetadataGetAsync)).Value.Numeric);
    }

    [Fact]
    public void MetadataClearRemovesTheKeys()
    {
        var keys = new[] { Unique("k"), Unique("k") };
        // No Formats are given, and the values later read back as strings.
        Collect(new LoreRepositoryMetadataSetArgs { Keys = keys, Values = new[] { "a", "b" } }, Native.LoreRepositoryMetadataSet, Native.LoreRepositoryMetadataSetAsync);
        // Clearing only the first key must succeed with status 0.
        Assert.Equal(0, Status(Collect(new LoreRepositoryMetadataClearArgs { Keys = keys[..1] }, Native.LoreRepositoryMetadataClear, Native.LoreRepositoryMetadataClearAsync)));
        Refused(Get(keys[0]), LoreErrorCode.ADDRESS_NOT_FOUND);
        // The uncleared second key keeps its value.
        Assert.Equal("b", One<LoreMetadataEventData>(Get(keys[1])).Value.String);
        // The second key is cleared through the non-blocking form.
        CollectAsync(new LoreRepositoryMetadataClearArgs { Keys = keys[1..] }, Native.LoreRepositoryMetadataClear, Native.LoreRepositoryMetadataClearAsync);
        Refused(Get(keys[1]), LoreErrorCode.ADDRESS_NOT_FOUND);
    }

    [Fact]
    public void AnEmptyUrlOrKeyIsRefused()
    {
        // Default clone arguments have no URL; an empty key is refused the same way.
        Assert.Equal("repository_url is empty", Refused(Collect(new LoreRepositoryCloneArgs(), Native.LoreRepositoryClone, Native.LoreRepositoryCloneAsync), LoreErrorCode.INVALID_ARGUMENTS).ErrorInner);
        Assert.Equal("key is empty", Refused(Get(""), LoreErrorCode.INVALID_ARGUMENTS).ErrorInner);
    }
}
