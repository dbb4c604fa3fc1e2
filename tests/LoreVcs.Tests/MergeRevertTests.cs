/*
 * Runs each merge and revert operation through Both. Every test therefore also asserts that the
 * blocking and non-blocking forms emit the same tag sequence, then inspects the blocking form's
 * events. Per-file operations receive the shared two Paths. AssertFiles confirms one file event
 * per path, in order, and a zero COMPLETE status. The last test covers refusals of empty input.
 */
using LoreVcs.Interop;
using LoreVcs.Types.Args;
using LoreVcs.Types.Enums;
using LoreVcs.Types.Events;
using Xunit;
using static LoreVcs.Tests.Lorelib;

namespace LoreVcs.Tests;

public class MergeRevertTests
{
    /// <summary>
    /// Order matters because AssertFiles compares sequences, and a resolve test indexes events by
    /// position.
    /// </summary>
    private static readonly string[] Paths = { "src/a.txt", "docs/b.md" };

    /// <summary>
    /// Status fails unless exactly one COMPLETE event is present.
    /// </summary>
    private static void AssertFiles<TFile>(List<LoreEvent> events, Func<TFile, string> path) where TFile : LoreEvent
    {
        Assert.Equal(Paths, events.OfType<TFile>().Select(path));
        Assert.Equal(0, Status(events));
    }

    [Fact]
    public void MergeStartStatisticsReadBackThroughClone()
    {
        var events = Both(new LoreBranchMergeStartArgs { Branch = "topic", Message = "merge topic" }, Native.LoreBranchMergeStart, Native.LoreBranchMergeStartAsync);
        // The branch id in the begin event is 16 bytes long.
        Assert.Equal(16, One<LoreBranchMergeStartBeginEventData>(events).Branch.Length);
        var end = One<LoreBranchMergeStartEndEventData>(events);
        // FileUpdate and FileUpdateTotal are 1, and discovery is reported as complete.
        Assert.Equal(((nuint)1, (nuint)1, true), (end.Stats.FileUpdate, end.Stats.FileUpdateTotal, end.Stats.DiscoveryComplete));
        Assert.NotEqual(new byte[32], end.Signature);
    }

    [Fact]
    public void MergeIntoSendsEachOfItsEventsOnce()
    {
        var events = Both(new LoreBranchMergeIntoArgs { Branch = "main", Message = "into main" }, Native.LoreBranchMergeInto, Native.LoreBranchMergeIntoAsync);
        // The whole tag sequence is compared, so each event must appear exactly once and in this
        // order.
        Assert.Equal(new[]
        {
            LoreEventTag.BRANCH_MERGE_INTO_FILE_BEGIN, LoreEventTag.BRANCH_MERGE_INTO_FILE, LoreEventTag.BRANCH_MERGE_INTO_FILE_END,
            LoreEventTag.BRANCH_MERGE_INTO_FRAGMENT_BEGIN, LoreEventTag.BRANCH_MERGE_INTO_FRAGMENT_PROGRESS, LoreEventTag.BRANCH_MERGE_INTO_FRAGMENT_END,
            LoreEventTag.BRANCH_MERGE_INTO_SYNC_BEGIN, LoreEventTag.BRANCH_MERGE_INTO_SYNC_END, LoreEventTag.BRANCH_MERGE_INTO_REVISION,
            LoreEventTag.COMPLETE, LoreEventTag.END,
        }, Tags(events));
        // The file-begin count of 1 matches the single file event above.
        Assert.Equal((nuint)1, One<LoreBranchMergeIntoFileBeginEventData>(events).Count);
    }

    [Fact]
    public void MergeAbortBeginsAndEnds()
    {
        var events = Both(new LoreBranchMergeAbortArgs(), Native.LoreBranchMergeAbort, Native.LoreBranchMergeAbortAsync);
        // Only the tag order is checked; abort carries no payload worth asserting.
        Assert.Equal(new[] { LoreEventTag.BRANCH_MERGE_ABORT_BEGIN, LoreEventTag.BRANCH_MERGE_ABORT_END, LoreEventTag.COMPLETE, LoreEventTag.END }, Tags(events));
    }

    [Fact]
    public void MergeResolveSendsEachPathThenTheRevision()
    {
        var events = Both(new LoreBranchMergeResolveArgs { Paths = Paths }, Native.LoreBranchMergeResolve, Native.LoreBranchMergeResolveAsync);
        AssertFiles<LoreBranchMergeResolveFileEventData>(events, e => e.Path);
        // With two paths at indexes 0 and 1, the revision event must follow at index 2. This index
        // shifts if Paths changes length.
        Assert.Equal(LoreEventTag.BRANCH_MERGE_RESOLVE_REVISION, events[2].Tag);
    }

    /// <summary>
    /// Resolving as mine, and as theirs below, emits the same file event type as plain resolve.
    /// </summary>
    [Fact]
    public void MergeResolveMineSendsEachPath() =>
        AssertFiles<LoreBranchMergeResolveFileEventData>(Both(new LoreBranchMergeResolveMineArgs { Paths = Paths }, Native.LoreBranchMergeResolveMine, Native.LoreBranchMergeResolveMineAsync), e => e.Path);

    [Fact]
    public void MergeResolveTheirsSendsEachPath() =>
        AssertFiles<LoreBranchMergeResolveFileEventData>(Both(new LoreBranchMergeResolveTheirsArgs { Paths = Paths }, Native.LoreBranchMergeResolveTheirs, Native.LoreBranchMergeResolveTheirsAsync), e => e.Path);

    [Fact]
    public void MergeUnresolveSendsEachPathThenTheRevision()
    {
        var events = Both(new LoreBranchMergeUnresolveArgs { Paths = Paths }, Native.LoreBranchMergeUnresolve, Native.LoreBranchMergeUnresolveAsync);
        AssertFiles<LoreBranchMergeUnresolveFileEventData>(events, e => e.Path);
        // Besides the file events, exactly one revision event is expected.
        Assert.Single(events.OfType<LoreBranchMergeUnresolveRevisionEventData>());
    }

    /// <summary>
    /// Restarting emits conflict-file events rather than resolve events.
    /// </summary>
    [Fact]
    public void MergeRestartSendsEachConflictFile() =>
        AssertFiles<LoreBranchMergeConflictFileEventData>(Both(new LoreBranchMergeRestartArgs { Paths = Paths }, Native.LoreBranchMergeRestart, Native.LoreBranchMergeRestartAsync), e => e.Path);

    [Fact]
    public void RevertStatisticsReadBackThroughClone()
    {
        var events = Both(new LoreRevisionRevertArgs { Revision = "r7", Message = "revert r7" }, Native.LoreRevisionRevert, Native.LoreRevisionRevertAsync);
        var begin = One<LoreRevertStartBeginEventData>(events);
        // The second run omits Message but must report the same revision bytes, so the revision
        // depends on the Revision argument.
        var again = One<LoreRevertStartBeginEventData>(Collect(new LoreRevisionRevertArgs { Revision = "r7" }, Native.LoreRevisionRevert, Native.LoreRevisionRevertAsync));
        Assert.Equal(again.Revision, begin.Revision);
        var end = One<LoreRevertStartEndEventData>(events);
        // One file in total, discovery complete and no conflicts.
        Assert.Equal(((nuint)1, true, false), (end.Stats.FileUpdateTotal, end.Stats.DiscoveryComplete, end.HasConflicts));
    }

    [Fact]
    public void RevertAbortBeginsAndEnds()
    {
        var events = Both(new LoreRevisionRevertAbortArgs(), Native.LoreRevisionRevertAbort, Native.LoreRevisionRevertAbortAsync);
        Assert.Equal(new[] { LoreEventTag.REVERT_ABORT_BEGIN, LoreEventTag.REVERT_ABORT_END, LoreEventTag.COMPLETE, LoreEventTag.END }, Tags(events));
    }

    [Fact]
    public void RevertResolveSendsEachPathThenTheRevision()
    {
        var events = Both(new LoreRevisionRevertResolveArgs { Paths = Paths }, Native.LoreRevisionRevertResolve, Native.LoreRevisionRevertResolveAsync);
        AssertFiles<LoreRevertResolveFileEventData>(events, e => e.Path);
        Assert.Single(events.OfType<LoreRevertResolveRevisionEventData>());
    }

    [Fact]
    public void RevertResolveMineSendsEachPath() =>
        AssertFiles<LoreRevertResolveFileEventData>(Both(new LoreRevisionRevertResolveMineArgs { Paths = Paths }, Native.LoreRevisionRevertResolveMine, Native.LoreRevisionRevertResolveMineAsync), e => e.Path);

    [Fact]
    public void RevertResolveTheirsSendsEachPath() =>
        AssertFiles<LoreRevertResolveFileEventData>(Both(new LoreRevisionRevertResolveTheirsArgs { Paths = Paths }, Native.LoreRevisionRevertResolveTheirs, Native.LoreRevisionRevertResolveTheirsAsync), e => e.Path);

    [Fact]
    public void RevertUnresolveSendsEachPathThenTheRevision()
    {
        var events = Both(new LoreRevisionRevertUnresolveArgs { Paths = Paths }, Native.LoreRevisionRevertUnresolve, Native.LoreRevisionRevertUnresolveAsync);
        AssertFiles<LoreRevertUnresolveFileEventData>(events, e => e.Path);
        Assert.Single(events.OfType<LoreRevertUnresolveRevisionEventData>());
    }

    [Fact]
    public void RevertRestartSendsEachConflictFile() =>
        AssertFiles<LoreRevertConflictFileEventData>(Both(new LoreRevisionRevertRestartArgs { Paths = Paths }, Native.LoreRevisionRevertRestart, Native.LoreRevisionRevertRestartAsync), e => e.Path);

    [Fact]
    public void AnEmptyListOfPathsOrRevisionIsRefused()
    {
        Assert.Equal("paths is empty", Refused(Collect(new LoreBranchMergeResolveArgs { Paths = Array.Empty<string>() }, Native.LoreBranchMergeResolve, Native.LoreBranchMergeResolveAsync), LoreErrorCode.INVALID_ARGUMENTS).ErrorInner);
        // Default revert arguments have no revision, and the refusal goes through the non-blocking
        // form.
        Assert.Equal("revision is empty", Refused(CollectAsync(new LoreRevisionRevertArgs(), Native.LoreRevisionRevert, Native.LoreRevisionRevertAsync), LoreErrorCode.INVALID_ARGUMENTS).ErrorInner);
    }
}
