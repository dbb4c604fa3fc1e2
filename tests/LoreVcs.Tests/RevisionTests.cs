/*
 * Runs revision commands against the native library and checks the event lists they return. Each
 * test builds an args object and hands it to the Lorelib helpers together with the paired
 * synchronous and asynchronous native entry points. It then checks the returned events' tags,
 * their payload fields, or a refusal code. The commit, amend and find tests run equal inputs twice
 * and expect equal revision bytes or signatures, and they change one input and expect a different
 * value. The metadata tests depend on call order: a key is written with Set before Get, list or
 * clear looks at it.
 */
using LoreVcs.Interop;
using LoreVcs.Types.Args;
using LoreVcs.Types.Enums;
using LoreVcs.Types.Events;
using Xunit;
using static LoreVcs.Tests.Lorelib;

namespace LoreVcs.Tests;

public class RevisionTests
{
    /// <summary>
    /// Fixes every commit field except the message, so the commit test can vary the message or one
    /// other field and see the effect of that input alone. The three paths here (two link paths,
    /// one layer path) match the file count of 3 that the commit test expects.
    /// </summary>
    private static LoreRevisionCommitArgs CommitArgs(string message) => new()
    {
        Message = message, Link = "lore://lib", LinkPaths = new[] { "lib/a", "lib/b" }, LinkMessages = new[] { "la", "lb" },
        Layer = "lore://assets", LayerPaths = new[] { "art" }, LayerMessages = new[] { "art update" },
    };

    /// <summary>
    /// Takes the revision bytes from the commit-revision event. Amend also returns this event type,
    /// so the amend test reuses this helper.
    /// </summary>
    private static byte[] Revision(List<LoreEvent> events) => One<LoreRevisionCommitRevisionEventData>(events).Revision;

    [Fact]
    public void CommitDerivesItsRevisionFromItsMessageLinksAndLayers()
    {
        var events = Collect(CommitArgs("first"), Native.LoreRevisionCommit, Native.LoreRevisionCommitAsync);
        // Only the first four tags are compared, and their order is fixed: begin, progress,
        // revision, end. Any events after the fourth do not affect the assertion.
        Assert.Equal(new[] { LoreEventTag.REVISION_COMMIT_BEGIN, LoreEventTag.REVISION_COMMIT_PROGRESS, LoreEventTag.REVISION_COMMIT_REVISION, LoreEventTag.REVISION_COMMIT_END }, Tags(events).Take(4));
        // The end event must report a FileCount of 3 and DiscoveryComplete as true; both are
        // checked together as one tuple.
        Assert.Equal((3UL, true), (One<LoreRevisionCommitEndEventData>(events).Count.FileCount, One<LoreRevisionCommitEndEventData>(events).Count.DiscoveryComplete));
        Assert.Equal(3UL, One<LoreRevisionCommitProgressEventData>(events).Count.FileTotal);
        // The same args run through CollectAsync must give identical revision bytes. This shows
        // the revision follows from the input and not from the run or the helper used.
        Assert.Equal(Revision(events), Revision(CollectAsync(CommitArgs("first"), Native.LoreRevisionCommit, Native.LoreRevisionCommitAsync)));
        Assert.NotEqual(Revision(events), Revision(Collect(CommitArgs("second"), Native.LoreRevisionCommit, Native.LoreRevisionCommitAsync)));
        // Only the second link message changes here and the paths stay the same. A different
        // revision therefore shows that the link messages feed into the derived value.
        var otherLink = CommitArgs("first");
        otherLink.LinkMessages = new[] { "la", "changed" };
        Assert.NotEqual(Revision(events), Revision(Collect(otherLink, Native.LoreRevisionCommit, Native.LoreRevisionCommitAsync)));
    }

    [Fact]
    public void AmendDerivesItsRevisionFromItsMessage()
    {
        var amended = Both(new LoreRevisionAmendArgs { Message = "amended" }, Native.LoreRevisionAmend, Native.LoreRevisionAmendAsync);
        // Amends with two different messages must give two different revisions.
        Assert.NotEqual(Revision(amended), Revision(Collect(new LoreRevisionAmendArgs { Message = "other" }, Native.LoreRevisionAmend, Native.LoreRevisionAmendAsync)));
    }

    [Fact]
    public void InfoAddsTheDeltaOnlyWhenAsked()
    {
        // Without Delta, the info call must send exactly these three tags in this order, with no
        // delta event among them.
        Assert.Equal(new[] { LoreEventTag.REVISION_INFO, LoreEventTag.COMPLETE, LoreEventTag.END }, Tags(Both(new LoreRevisionInfoArgs { Revision = "r1" }, Native.LoreRevisionInfo, Native.LoreRevisionInfoAsync)));
        var delta = Both(new LoreRevisionInfoArgs { Revision = "r1", Delta = true }, Native.LoreRevisionInfo, Native.LoreRevisionInfoAsync);
        Assert.Single(delta.OfType<LoreRevisionInfoDeltaEventData>());
    }

    [Fact]
    public void DiffSendsEachPath() =>
        Assert.Equal(new[] { "a.txt", "b.txt" }, Both(new LoreRevisionDiffArgs { RevisionSource = "r1", RevisionTarget = "r2", Paths = new[] { "a.txt", "b.txt" } }, Native.LoreRevisionDiff, Native.LoreRevisionDiffAsync)
            .OfType<LoreRevisionDiffFileEventData>().Select(f => f.Path));

    [Fact]
    public void FindGivesTheSignatureOfTheKey()
    {
        var found = One<LoreRevisionFindEventData>(Both(new LoreRevisionFindArgs { Key = "ticket", Value = "42" }, Native.LoreRevisionFind, Native.LoreRevisionFindAsync));
        // A lookup with a different key must give a different signature from the first lookup.
        Assert.NotEqual(found.Signature, One<LoreRevisionFindEventData>(Collect(new LoreRevisionFindArgs { Key = "other" }, Native.LoreRevisionFind, Native.LoreRevisionFindAsync)).Signature);
    }

    [Fact]
    public void HistorySendsTheBranchAndAnEntry()
    {
        var events = Both(new LoreRevisionHistoryArgs { Branch = "main", Length = 10 }, Native.LoreRevisionHistory, Native.LoreRevisionHistoryAsync);
        Assert.Equal(new[] { LoreEventTag.REVISION_HISTORY, LoreEventTag.REVISION_HISTORY_ENTRY }, Tags(events).Take(2));
        // The branch field of the history event must hold 16 bytes, whatever the length of the
        // branch name given.
        Assert.Equal(16, One<LoreRevisionHistoryEventData>(events).Branch.Length);
    }

    [Fact]
    public void RestoreSendsEachOfItsEventsOnce()
    {
        var events = Both(new LoreRevisionRestoreArgs { Message = "restore" }, Native.LoreRevisionRestore, Native.LoreRevisionRestoreAsync);
        // A restore must send exactly 11 events. The next line requires all of their tags to
        // differ, so no tag appears twice.
        Assert.Equal(11, events.Count);
        Assert.Equal(Tags(events).Length, Tags(events).Distinct().Count());
        Assert.Single(events.OfType<LoreRevisionRestoreRevisionEventData>());
    }

    [Fact]
    public void SyncSendsEachRootFileAndResolvesEachDependencyTag()
    {
        // Two root files and two dependency tags are sent. The file events must follow the root
        // file order, the resolve begin event must report a RootCount of 2, the item targets must
        // follow the tag order, and the end event must report a ResolvedCount of 2.
        var events = Both(new LoreRevisionSyncArgs { Revision = "r1", RootFiles = new[] { "a.txt", "b.txt" }, DependencyTags = new[] { "shader", "mesh" } }, Native.LoreRevisionSync, Native.LoreRevisionSyncAsync);
        Assert.Equal(new[] { "a.txt", "b.txt" }, events.OfType<LoreRevisionSyncFileEventData>().Select(f => f.Path));
        Assert.Equal(2UL, One<LoreDependencyResolveBeginEventData>(events).RootCount);
        Assert.Equal(new[] { "shader", "mesh" }, events.OfType<LoreDependencyResolveItemEventData>().Select(i => i.Target));
        Assert.Equal(2UL, One<LoreDependencyResolveEndEventData>(events).ResolvedCount);
        // A sync with neither root files nor dependency tags must send no resolve-begin event at
        // all.
        var plain = Collect(new LoreRevisionSyncArgs { Revision = "r1" }, Native.LoreRevisionSync, Native.LoreRevisionSyncAsync);
        Assert.Empty(plain.OfType<LoreDependencyResolveBeginEventData>());
    }

    private static List<LoreEvent> Get(string key) =>
        CollectAsync(new LoreRevisionMetadataGetArgs { Key = key }, Native.LoreRevisionMetadataGet, Native.LoreRevisionMetadataGetAsync);

    /// <summary>
    /// Stores each key with the value key + "-value", for example "k1" gets "k1-value". This lets
    /// the read-back test predict the value from the key alone.
    /// </summary>
    private static void Set(params string[] keys) =>
        Collect(new LoreRevisionMetadataSetArgs { Keys = keys, Values = keys.Select(k => k + "-value").ToArray() }, Native.LoreRevisionMetadataSet, Native.LoreRevisionMetadataSetAsync);

    [Fact]
    public void MetadataSetSendsEachKey()
    {
        var keys = new[] { Unique("k"), Unique("k") };
        // The values are given explicitly here, and the metadata events must carry the keys in the
        // same order they were sent.
        var set = CollectAsync(new LoreRevisionMetadataSetArgs { Keys = keys, Values = new[] { "a", "b" } }, Native.LoreRevisionMetadataSet, Native.LoreRevisionMetadataSetAsync);
        Assert.Equal(keys, set.OfType<LoreMetadataEventData>().Select(m => m.Key));
    }

    [Fact]
    public void MetadataGetReadsBackWhatSetWrote()
    {
        var key = Unique("k");
        Set(key);
        // Get is called twice, once for each tuple field. The value must come back tagged STRING
        // and hold the text that Set derived from the key.
        Assert.Equal((LoreMetadataTag.STRING, key + "-value"), (One<LoreMetadataEventData>(Get(key)).Value.Tag, One<LoreMetadataEventData>(Get(key)).Value.String));
        Assert.Equal(key + "-value", One<LoreMetadataEventData>(Collect(new LoreRevisionMetadataGetArgs { Key = key }, Native.LoreRevisionMetadataGet, Native.LoreRevisionMetadataGetAsync)).Value.String);
    }

    [Fact]
    public void MetadataListShowsEachHeldKey()
    {
        var keys = new[] { Unique("k"), Unique("k") };
        Set(keys);
        var listed = Both(new LoreRevisionMetadataListArgs(), Native.LoreRevisionMetadataList, Native.LoreRevisionMetadataListAsync).OfType<LoreMetadataEventData>().Select(m => m.Key);
        // The list may include keys written by other tests, so the assertion only requires the
        // listed keys to contain both keys written here.
        Assert.Superset(keys.ToHashSet(), listed.ToHashSet());
    }

    [Fact]
    public void MetadataClearRemovesTheRevisionsKeys()
    {
        var key = Unique("k");
        Set(key);
        var cleared = CollectAsync(new LoreRevisionMetadataClearArgs(), Native.LoreRevisionMetadataClear, Native.LoreRevisionMetadataClearAsync);
        // After the clear, a read of the key that was just set must be refused with
        // ADDRESS_NOT_FOUND. A second clear, with nothing set in between, must still send one
        // clear event and must not be refused.
        Assert.Single(cleared.OfType<LoreMetadataClearRevisionEventData>());
        Refused(Get(key), LoreErrorCode.ADDRESS_NOT_FOUND);
        Assert.Single(Collect(new LoreRevisionMetadataClearArgs(), Native.LoreRevisionMetadataClear, Native.LoreRevisionMetadataClearAsync).OfType<LoreMetadataClearRevisionEventData>());
    }

    [Fact]
    public void AnEmptyMessageIsRefused() =>
        Assert.Equal("message is empty", Refused(Collect(new LoreRevisionCommitArgs(), Native.LoreRevisionCommit, Native.LoreRevisionCommitAsync), LoreErrorCode.INVALID_ARGUMENTS).ErrorInner);
}
