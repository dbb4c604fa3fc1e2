/*
 * Tests the staging, dirty-marking and reset operations on files, each through Both so the
 * blocking and non-blocking entry points face the same checks. Stage and stage-merge share
 * AssertStaged, and reset and reset-to-last-merged share AssertReset. Each pair must send the same
 * begin, per-file, progress and end events for the two fixed paths.
 */
using LoreVcs.Interop;
using LoreVcs.Types.Args;
using LoreVcs.Types.Enums;
using LoreVcs.Types.Events;
using Xunit;
using static LoreVcs.Tests.Lorelib;

namespace LoreVcs.Tests;

public class FileStageTests
{
    private static readonly string[] Paths = { "src/a.txt", "docs/b.md" };

    /// <summary>
    /// Begin's PathCount is a nuint, which is why 2 is cast. The end counts must show both paths as
    /// modifications, a total of 2 and no directory adds, alongside one progress event and exactly
    /// one revision event.
    /// </summary>
    private static void AssertStaged(List<LoreEvent> events)
    {
        Assert.Equal((nuint)2, One<LoreFileStageBeginEventData>(events).PathCount);
        Assert.Equal(Paths, events.OfType<LoreFileStageFileEventData>().Select(e => e.Path));
        var end = One<LoreFileStageEndEventData>(events).Count;
        Assert.Equal((2UL, 2UL, 0UL), (end.FileModifyCount, end.TotalCount, end.DirectoryAddCount));
        Assert.Equal(2UL, One<LoreFileStageProgressEventData>(events).Count.TotalCount);
        Assert.Single(events.OfType<LoreFileStageRevisionEventData>());
        Assert.Equal(0, Status(events));
    }

    [Fact]
    public void StageSendsEachPathAndCountsThem() =>
        AssertStaged(Both(new LoreFileStageArgs { Paths = Paths }, Native.LoreFileStage, Native.LoreFileStageAsync));

    [Fact]
    public void StageMergeSendsEachPathAndCountsThem() =>
        AssertStaged(Both(new LoreFileStageMergeArgs { Paths = Paths }, Native.LoreFileStageMerge, Native.LoreFileStageMergeAsync));

    [Fact]
    public void StageMoveStagesTheMoveOfOnePath()
    {
        // A move stages a single file event carrying both paths and the MOVE action, and the end
        // count shows one file move.
        var events = Both(new LoreFileStageMoveArgs { FromPath = "old.txt", ToPath = "new.txt" }, Native.LoreFileStageMove, Native.LoreFileStageMoveAsync);
        var file = One<LoreFileStageFileEventData>(events);
        Assert.Equal(("old.txt", "new.txt", LoreFileAction.MOVE), (file.FromPath, file.Path, file.Action));
        Assert.Equal(1UL, One<LoreFileStageEndEventData>(events).Count.FileMoveCount);
    }

    [Fact]
    public void UnstageSendsEachPathAndCountsThem()
    {
        // Unstage mirrors stage: a count of 2 at begin, one event per path in order, progress and
        // end counts of 2, and one revision event.
        var events = Both(new LoreFileUnstageArgs { Paths = Paths }, Native.LoreFileUnstage, Native.LoreFileUnstageAsync);
        Assert.Equal((nuint)2, One<LoreFileUnstageBeginEventData>(events).PathCount);
        Assert.Equal(Paths, events.OfType<LoreFileUnstageFileEventData>().Select(e => e.Path));
        Assert.Equal(2UL, One<LoreFileUnstageProgressEventData>(events).Count.FileUnstagedCount);
        Assert.Equal(2UL, One<LoreFileUnstageEndEventData>(events).Count.TotalCount);
        Assert.Single(events.OfType<LoreFileUnstageRevisionEventData>());
    }

    [Fact]
    public void DirtySendsEachPath()
    {
        var events = Both(new LoreFileDirtyArgs { Paths = Paths }, Native.LoreFileDirty, Native.LoreFileDirtyAsync);
        // Dirty reuses the stage file event type, sending one event per path.
        Assert.Equal(Paths, events.OfType<LoreFileStageFileEventData>().Select(e => e.Path));
        Assert.Equal(0, Status(events));
    }

    [Fact]
    public void DirtyCopyMarksTheCopiedPath()
    {
        // Dirty copy and dirty move each send one file event, with the source in FromPath and the
        // target in Path.
        var file = One<LoreFileStageFileEventData>(Both(new LoreFileDirtyCopyArgs { FromPath = "a.txt", ToPath = "copy.txt" }, Native.LoreFileDirtyCopy, Native.LoreFileDirtyCopyAsync));
        Assert.Equal(("a.txt", "copy.txt", LoreFileAction.COPY), (file.FromPath, file.Path, file.Action));
    }

    [Fact]
    public void DirtyMoveMarksTheMovedPath()
    {
        var file = One<LoreFileStageFileEventData>(Both(new LoreFileDirtyMoveArgs { FromPath = "a.txt", ToPath = "moved.txt" }, Native.LoreFileDirtyMove, Native.LoreFileDirtyMoveAsync));
        Assert.Equal(("a.txt", "moved.txt", LoreFileAction.MOVE), (file.FromPath, file.Path, file.Action));
    }

    private static void AssertReset(List<LoreEvent> events)
    {
        // Reset counts both paths as file resets and none as directory resets, at both the
        // progress event and the end event.
        Assert.Equal((nuint)2, One<LoreFileResetBeginEventData>(events).PathCount);
        Assert.Equal(Paths, events.OfType<LoreFileResetFileEventData>().Select(e => e.Path));
        Assert.Equal(2UL, One<LoreFileResetProgressEventData>(events).Count.FileResetCount);
        Assert.Equal((2UL, 0UL), (One<LoreFileResetEndEventData>(events).Count.FileResetCount, One<LoreFileResetEndEventData>(events).Count.DirectoryResetCount));
    }

    [Fact]
    public void ResetSendsEachPathAndCountsThem() =>
        AssertReset(Both(new LoreFileResetArgs { Paths = Paths, Revision = "r1" }, Native.LoreFileReset, Native.LoreFileResetAsync));

    [Fact]
    public void ResetToLastMergedSendsEachPathAndCountsThem() =>
        AssertReset(Both(new LoreFileResetToLastMergedArgs { Paths = Paths, Branch = "main" }, Native.LoreFileResetToLastMerged, Native.LoreFileResetToLastMergedAsync));

    [Fact]
    public void AnEmptyListOfPathsOrTargetIsRefused()
    {
        // Empty inputs are refused with INVALID_ARGUMENTS, and the message names the empty field:
        // paths or to_path.
        Assert.Equal("paths is empty", Refused(Collect(new LoreFileStageArgs { Paths = Array.Empty<string>() }, Native.LoreFileStage, Native.LoreFileStageAsync), LoreErrorCode.INVALID_ARGUMENTS).ErrorInner);
        Assert.Equal("to_path is empty", Refused(CollectAsync(new LoreFileDirtyMoveArgs { FromPath = "a.txt", ToPath = "" }, Native.LoreFileDirtyMove, Native.LoreFileDirtyMoveAsync), LoreErrorCode.INVALID_ARGUMENTS).ErrorInner);
    }
}
