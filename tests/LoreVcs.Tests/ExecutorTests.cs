/*
 * Tests the fluent executor that wraps one native operation. Executor builds it from an argument
 * object and the blocking and non-blocking entry points. A test may add a callback, a user context
 * or a tag filter, then starts it once with Wait, WaitAsync, Collect, CollectAsync or AsyncIter.
 * Events given to a callback are readable only during that callback and must be cloned to keep,
 * while collected events come back as managed event objects. The global callback, log
 * configuration, thread limit and shutdown are also covered.
 */
using LoreVcs.Interop;
using LoreVcs.Types;
using LoreVcs.Types.Args;
using LoreVcs.Types.Enums;
using LoreVcs.Types.Events;
using Xunit;
using static LoreVcs.Tests.Lorelib;

namespace LoreVcs.Tests;

public class ExecutorTests
{
    /// <summary>
    /// Every branch here gets category "tests", which the info test later reads back.
    /// </summary>
    private static LoreExecutor<LoreBranchCreateArgs> Create(string name) =>
        Executor(new LoreBranchCreateArgs { Branch = name, Category = "tests" }, Native.LoreBranchCreate, Native.LoreBranchCreateAsync);

    /// <summary>
    /// Builds a new executor on each call, because a single executor can be started only once.
    /// </summary>
    private static LoreExecutor<LoreBranchListArgs> List() =>
        Executor(new LoreBranchListArgs(), Native.LoreBranchList, Native.LoreBranchListAsync);

    [Fact]
    public void WaitReturnsTheStatusAfterTheCallbackSawEveryEvent()
    {
        var name = Unique("wait");
        var tags = new List<LoreEventTag>();
        string? created = null;
        // The callback receives the FFI event. GetData with the matching FFI data type reads the
        // name, and this has to happen inside the callback.
        var status = Create(name).Callback((e, _) =>
        {
            tags.Add(e.Tag);
            if (e.Tag == LoreEventTag.BRANCH_CREATE) created = e.GetData<LoreBranchCreateEventDataFFI>().Name;
        }).Wait();
        Assert.Equal(0, status);
        Assert.Equal(name, created);
        Assert.Equal(new[] { LoreEventTag.BRANCH_CREATE, LoreEventTag.COMPLETE, LoreEventTag.END }, tags);
    }

    [Fact]
    public async Task WaitAsyncCompletesWithTheStatus()
    {
        var created = false;
        // The |= keeps created true once any create event has been seen, whatever events follow
        // it.
        Assert.Equal(0, await Create(Unique("wait-async")).Callback((e, _) => created |= e.Tag == LoreEventTag.BRANCH_CREATE).WaitAsync());
        Assert.True(created);
    }

    [Fact]
    public void CollectKeepsClonedEventsOfTheListedBranches()
    {
        var names = new[] { Unique("collect"), Unique("collect") };
        foreach (var name in names) Assert.Equal(0, Create(name).Wait());
        // The listing can also hold branches made by other tests, so the check is only that it
        // includes the two names created above.
        var events = List().Collect();
        var listed = events.OfType<LoreBranchListEntryEventData>().Select(e => e.Name).ToList();
        Assert.Superset(names.ToHashSet(), listed.ToHashSet());
        // The list end event's Count must equal the number of entry events, and the list begin
        // event must come first.
        Assert.Equal((ulong)listed.Count, One<LoreBranchListEndEventData>(events).Count);
        Assert.Equal(LoreEventTag.BRANCH_LIST_BEGIN, events[0].Tag);
    }

    [Fact]
    public async Task CollectAsyncGathersTheEventsOfTheNonBlockingForm()
    {
        var name = Unique("collect-async");
        var events = await Create(name).CollectAsync();
        Assert.Equal(name, One<LoreBranchCreateEventData>(events).Name);
        Assert.Equal(0, Status(events));
        Assert.Equal(LoreEventTag.END, events.Last().Tag);
    }

    [Fact]
    public async Task AsyncIterYieldsEachEventThroughEnd()
    {
        var name = Unique("iter");
        var events = new List<LoreEvent>();
        // await foreach drains the stream up to and including END.
        await foreach (var e in Create(name).AsyncIter()) events.Add(e);
        Assert.Equal(new[] { LoreEventTag.BRANCH_CREATE, LoreEventTag.COMPLETE, LoreEventTag.END }, Tags(events));
        // The first yielded event can be cast directly to the managed create data.
        Assert.Equal(name, ((LoreBranchCreateEventData)events[0]).Name);
    }

    [Fact]
    public async Task FilterByTypeKeepsOnlyThoseTagsAndAsyncIterStillEnds()
    {
        Create(Unique("filter")).Wait();
        // With a one-tag filter, Collect's result holds only entry events and none of begin, end,
        // complete or END.
        var entries = List().FilterByType(new[] { LoreEventTag.BRANCH_LIST_ENTRY }).Collect();
        Assert.NotEmpty(entries);
        Assert.All(entries, e => Assert.Equal(LoreEventTag.BRANCH_LIST_ENTRY, e.Tag));

        var iterated = new List<LoreEvent>();
        // The filter keeps only the list end tag. AsyncIter must still finish even though END
        // itself is filtered out, and it yields just that one event.
        await foreach (var e in List().FilterByType(new[] { LoreEventTag.BRANCH_LIST_END }).AsyncIter()) iterated.Add(e);
        Assert.Equal(new[] { LoreEventTag.BRANCH_LIST_END }, Tags(iterated));
    }

    [Fact]
    public void UserContextReachesTheCallback()
    {
        var contexts = new List<ulong>();
        // The 42 passed to UserContext must arrive as the callback's second argument on every
        // event.
        List().UserContext(42).Callback((_, context) => contexts.Add(context)).Wait();
        Assert.NotEmpty(contexts);
        Assert.All(contexts, c => Assert.Equal(42UL, c));
    }

    [Fact]
    public void ASecondStartThrows()
    {
        // After the executor has run with Wait, both Collect and Wait on it throw
        // InvalidOperationException.
        var executor = List();
        executor.Wait();
        Assert.Throws<InvalidOperationException>(() => executor.Collect());
        Assert.Throws<InvalidOperationException>(() => executor.Wait());
    }

    [Fact]
    public void TheGlobalCallbackSeesEveryEventEvenFilteredOnes()
    {
        var seen = new List<LoreEventTag>();
        // The global callback is process-wide. It records only runs with context 7 and is reset in
        // finally, so other runs don't feed it.
        Lore.GlobalCallback = (e, context) => { if (context == 7) seen.Add(e.Tag); };
        try
        {
            // The filter leaves only END in the result. The global callback still saw the whole
            // stream, from list begin through list end, complete and end.
            var kept = List().UserContext(7).FilterByType(new[] { LoreEventTag.END }).Collect();
            Assert.Single(kept);
        }
        finally
        {
            Lore.GlobalCallback = null;
        }
        Assert.Equal(LoreEventTag.BRANCH_LIST_BEGIN, seen[0]);
        Assert.Equal(new[] { LoreEventTag.BRANCH_LIST_END, LoreEventTag.COMPLETE, LoreEventTag.END }, seen.TakeLast(3));
    }

    [Fact]
    public void AnEventReadAfterItsCallbackThrowsWhileItsCloneStaysReadable()
    {
        var name = Unique("dispose");
        LoreEventFFI? kept = null;
        LoreEvent? clone = null;
        // kept holds the live FFI event past its callback, while clone copies it into a managed
        // event while it is still valid.
        Create(name).Callback((e, _) =>
        {
            if (e.Tag != LoreEventTag.BRANCH_CREATE) return;
            kept = e;
            clone = e.Clone();
        }).Wait();
        // After Wait, both Tag and Clone on the kept event throw ObjectDisposedException, but the
        // clone still reads the name.
        Assert.Throws<ObjectDisposedException>(() => kept!.Tag);
        Assert.Throws<ObjectDisposedException>(() => kept!.Clone());
        Assert.Equal(name, ((LoreBranchCreateEventData)clone!).Name);
    }

    [Fact]
    public void GetDataWithAnotherEventsTypeThrows()
    {
        Exception? thrown = null;
        Create(Unique("type")).Callback((e, _) =>
        {
            // Record.Exception catches the throw inside the callback so it can be checked after
            // Wait. Asking a create event for info data must throw InvalidOperationException.
            if (e.Tag == LoreEventTag.BRANCH_CREATE) thrown = Record.Exception(() => e.GetData<LoreBranchInfoEventDataFFI>());
        }).Wait();
        Assert.IsType<InvalidOperationException>(thrown);
    }

    [Fact]
    public void AnEmptyBranchNameIsRefusedWithStatusOne()
    {
        // An empty name yields only error, complete and end tags, with no create event.
        var events = Create("").Collect();
        Assert.Equal("branch is empty", Refused(events, LoreErrorCode.INVALID_ARGUMENTS).ErrorInner);
        Assert.Equal(new[] { LoreEventTag.ERROR, LoreEventTag.COMPLETE, LoreEventTag.END }, Tags(events));
    }

    [Fact]
    public void BranchInfoOfANameNeverCreatedGivesStatusTwo()
    {
        var events = Collect(new LoreBranchInfoArgs { Branch = Unique("never") }, Native.LoreBranchInfo, Native.LoreBranchInfoAsync);
        Refused(events, LoreErrorCode.ADDRESS_NOT_FOUND);
    }

    [Fact]
    public void BranchInfoReadsBackWhatCreateMade()
    {
        var name = Unique("info");
        Create(name).Wait();
        var info = One<LoreBranchInfoEventData>(CollectAsync(new LoreBranchInfoArgs { Branch = name }, Native.LoreBranchInfo, Native.LoreBranchInfoAsync));
        Assert.Equal(name, info.Name);
        Assert.Equal("tests", info.Category);
        // The branch id is 16 bytes long.
        Assert.Equal(16, info.Id.Length);
    }

    [Fact]
    public void VersionThreadLimitAndLogConfigure()
    {
        Assert.Contains("stand-in", Native.LoreVersion());
        // A thread limit of 0 returns 1, while a limit of 4 returns 0.
        Assert.Equal(1, Native.LoreSetThreadLimit(0));
        Assert.Equal(0, Native.LoreSetThreadLimit(4));

        // At level DEBUG, a list run must emit exactly one log event at INFO from branch_list, and
        // at WARN that event is gone. The finally block sets NONE again so later runs carry no log
        // events.
        Assert.Equal(0, Native.LoreLogConfigure(new LoreLogConfig { Level = LoreLogLevel.DEBUG }));
        try
        {
            var log = One<LoreLogEventData>(List().Collect());
            Assert.Equal("branch_list", log.Location);
            Assert.Equal(LoreLogLevel.INFO, log.Level);
            Native.LoreLogConfigure(new LoreLogConfig { Level = LoreLogLevel.WARN });
            Assert.Empty(List().Collect().OfType<LoreLogEventData>());
        }
        finally
        {
            Native.LoreLogConfigure(new LoreLogConfig { Level = LoreLogLevel.NONE });
        }
    }

    [Fact]
    public void ShutdownForgetsTheBranchesHeld()
    {
        var name = Unique("shutdown");
        Create(name).Wait();
        // After shutdown, a branch created just before it is no longer found.
        Assert.Equal(0, Native.LoreShutdown());
        Refused(Collect(new LoreBranchInfoArgs { Branch = name }, Native.LoreBranchInfo, Native.LoreBranchInfoAsync), LoreErrorCode.ADDRESS_NOT_FOUND);
    }

    [Fact]
    public async Task BackToBackNonBlockingRunsNeverCollideOnTheirCallbackHandle()
    {
        // Runs a thousand non-blocking listings in a row, forcing garbage collection and
        // finalizers while each one is pending. Every run must still end with status 0.
        for (var i = 0; i < 1000; i++)
        {
            var run = List().CollectAsync();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            var events = await run;
            Assert.Equal(0, Status(events));
        }
    }
}
