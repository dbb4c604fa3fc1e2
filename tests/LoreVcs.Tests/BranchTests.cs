/*
 * Exercises the branch operations of the native library. Each call hands an argument object to the
 * shared helpers together with the operation's two entry points, a blocking one and a non-blocking
 * one. A test that needs a branch first makes one with Created, which takes its name from Unique,
 * then reads the results back through Info or Listed. Checks pick single events out by type with
 * One, compare tag sequences, and for failures pass the expected error code to Refused.
 */
using LoreVcs.Interop;
using LoreVcs.Types.Args;
using LoreVcs.Types.Enums;
using LoreVcs.Types.Events;
using Xunit;
using static LoreVcs.Tests.Lorelib;

namespace LoreVcs.Tests;

public class BranchTests
{
    /// <summary>
    /// Wait's status must be 0, so a refused creation fails the test here instead of in some later
    /// step that assumes the branch exists.
    /// </summary>
    private static string Created()
    {
        var name = Unique("branch");
        Assert.Equal(0, Executor(new LoreBranchCreateArgs { Branch = name }, Native.LoreBranchCreate, Native.LoreBranchCreateAsync).Wait());
        return name;
    }

    /// <summary>
    /// Runs a branch info query through both entry points and picks its single info event out of
    /// the collected events with One.
    /// </summary>
    private static LoreBranchInfoEventData Info(string name) =>
        One<LoreBranchInfoEventData>(Collect(new LoreBranchInfoArgs { Branch = name }, Native.LoreBranchInfo, Native.LoreBranchInfoAsync));

    /// <summary>
    /// Keeps only the entry events of a listing and drops begin, end and completion events.
    /// Archived chooses whether archived branches are listed, which the archive test relies on.
    /// </summary>
    private static List<LoreBranchListEntryEventData> Listed(bool archived) =>
        Collect(new LoreBranchListArgs { Archived = archived }, Native.LoreBranchList, Native.LoreBranchListAsync).OfType<LoreBranchListEntryEventData>().ToList();

    [Fact]
    public void ArchiveHidesTheBranchFromTheDefaultList()
    {
        var name = Created();
        // The archive runs through the non-blocking form, and its archive event must name the
        // branch.
        var events = CollectAsync(new LoreBranchArchiveArgs { Branch = name }, Native.LoreBranchArchive, Native.LoreBranchArchiveAsync);
        Assert.Equal(name, One<LoreBranchArchiveEventData>(events).Name);
        Assert.True(Info(name).Archived);
        // With archived false the archived branch must be absent. With archived true it must
        // appear exactly once (Single) and be flagged archived.
        Assert.DoesNotContain(Listed(archived: false), e => e.Name == name);
        Assert.True(Listed(archived: true).Single(e => e.Name == name).Archived);
    }

    [Fact]
    public void ProtectAndUnprotectNameTheBranch()
    {
        var name = Created();
        // Alternates protect and unprotect, with each state change made once through Collect and
        // once through CollectAsync. Protecting again after an unprotect checks that the pair can
        // cycle, and every event names the branch.
        Assert.Equal(name, One<LoreBranchProtectEventData>(Collect(new LoreBranchProtectArgs { Branch = name }, Native.LoreBranchProtect, Native.LoreBranchProtectAsync)).Name);
        Assert.Equal(name, One<LoreBranchUnprotectEventData>(CollectAsync(new LoreBranchUnprotectArgs { Branch = name }, Native.LoreBranchUnprotect, Native.LoreBranchUnprotectAsync)).Name);
        Assert.Equal(name, One<LoreBranchProtectEventData>(CollectAsync(new LoreBranchProtectArgs { Branch = name }, Native.LoreBranchProtect, Native.LoreBranchProtectAsync)).Name);
        Assert.Equal(name, One<LoreBranchUnprotectEventData>(Collect(new LoreBranchUnprotectArgs { Branch = name }, Native.LoreBranchUnprotect, Native.LoreBranchUnprotectAsync)).Name);
    }

    [Fact]
    public void ResetCarriesTheBranchIdAndTheRevisionDigest()
    {
        var name = Created();
        // Resets to the same revision string twice, once per form. Equal revision digests show
        // that the digest depends on the revision given and not on the call form.
        var reset = One<LoreBranchResetEventData>(Collect(new LoreBranchResetArgs { Branch = name, Revision = "r1" }, Native.LoreBranchReset, Native.LoreBranchResetAsync));
        var again = One<LoreBranchResetEventData>(CollectAsync(new LoreBranchResetArgs { Branch = name, Revision = "r1" }, Native.LoreBranchReset, Native.LoreBranchResetAsync));
        Assert.Equal(name, reset.Name);
        // The reset event's id must be the same bytes that Info reports as the branch id.
        Assert.Equal(Info(name).Id, reset.Id);
        Assert.Equal(again.Revision, reset.Revision);
        Assert.NotEqual(new byte[32], reset.Revision);
    }

    [Fact]
    public void SwitchMakesTheBranchCurrent()
    {
        var name = Created();
        // A switch with a revision must send exactly begin, end, complete and end, in that order,
        // with nothing in between.
        var events = CollectAsync(new LoreBranchSwitchArgs { Branch = name, Revision = "r2" }, Native.LoreBranchSwitch, Native.LoreBranchSwitchAsync);
        Assert.Equal(new[] { LoreEventTag.BRANCH_SWITCH_BEGIN, LoreEventTag.BRANCH_SWITCH_END, LoreEventTag.COMPLETE, LoreEventTag.END }, Tags(events));
        // The end event carries the branch. Its Id wraps the bytes in Data, and those are what is
        // compared with Info's id.
        var switched = One<LoreBranchSwitchEndEventData>(events).Branch;
        Assert.Equal(name, switched.Name);
        Assert.Equal(Info(name).Id, switched.Id.Data);
        // Listing with archived true and taking the single entry flagged current checks that
        // exactly one branch is current and that it is the one just switched to.
        Assert.Equal(name, Listed(archived: true).Single(e => e.IsCurrent).Name);
        var other = Created();
        // Switching to a second branch, without a revision and through the blocking form, must
        // move the current flag to it. The begin event already names the target.
        Assert.Equal(other, One<LoreBranchSwitchBeginEventData>(Collect(new LoreBranchSwitchArgs { Branch = other }, Native.LoreBranchSwitch, Native.LoreBranchSwitchAsync)).Branch.Name);
        Assert.Equal(other, Listed(archived: true).Single(e => e.IsCurrent).Name);
    }

    [Fact]
    public void PushSendsEachPushEvent()
    {
        var name = Created();
        // This push sets FastForwardMerge, so the run must hold 13 events in all. Those include
        // one push event naming the branch and its id, and one revision-push end event with
        // FastForwardMerged true.
        var events = Collect(new LoreBranchPushArgs { Branch = name, FastForwardMerge = true }, Native.LoreBranchPush, Native.LoreBranchPushAsync);
        var push = One<LoreBranchPushEventData>(events);
        Assert.Equal(name, push.BranchName);
        Assert.Equal(Info(name).Id, push.Branch);
        Assert.True(One<LoreBranchPushRevisionPushEndEventData>(events).FastForwardMerged);
        Assert.Equal(13, events.Count);
        // A second push without FastForwardMerge, run through the non-blocking form, must give the
        // same tag sequence, so the flag changes a field and not which events are sent.
        Assert.Equal(Tags(events), Tags(CollectAsync(new LoreBranchPushArgs { Branch = name }, Native.LoreBranchPush, Native.LoreBranchPushAsync)));
    }

    [Fact]
    public void DiffReportsTheChangeOfItsPath()
    {
        // Uses the fixed names main and topic without creating them. The single change event
        // carries the requested path.
        var events = Both(new LoreBranchDiffArgs { Source = "main", Target = "topic", Path = "src/a.txt" }, Native.LoreBranchDiff, Native.LoreBranchDiffAsync);
        Assert.Equal("src/a.txt", One<LoreBranchDiffChangeEventData>(events).Change.Path);
        // events[^3] is the third event from the end, so the diff end must sit directly before the
        // last two events.
        Assert.Equal(LoreEventTag.BRANCH_DIFF_END, events[^3].Tag);
    }

    [Fact]
    public void MetadataKeepsEachValuesTypeUntilCleared()
    {
        var name = Created();
        // Keys, Values and Formats are parallel arrays: index i of each forms one entry, so build
        // is "42" as NUMERIC, owner "ada" as STRING and blob "xyz" as BINARY.
        var set = Collect(new LoreBranchMetadataSetArgs
        {
            Branch = name, Keys = new[] { "build", "owner", "blob" }, Values = new[] { "42", "ada", "xyz" },
            Formats = new[] { LoreMetadataType.NUMERIC, LoreMetadataType.STRING, LoreMetadataType.BINARY },
        }, Native.LoreBranchMetadataSet, Native.LoreBranchMetadataSetAsync);
        // The set run sends one metadata event per key, in the order the keys were given.
        Assert.Equal(new[] { "build", "owner", "blob" }, set.OfType<LoreMetadataEventData>().Select(m => m.Key));

        // Reads one key through the non-blocking form. Each call starts a new run, so each Get
        // below is a separate query.
        LoreMetadataEventData Get(string key) => One<LoreMetadataEventData>(CollectAsync(new LoreBranchMetadataGetArgs { Branch = name, Key = key }, Native.LoreBranchMetadataGet, Native.LoreBranchMetadataGetAsync));
        // A numeric value reads back with the NUMERIC tag as the ulong 42, and a string value
        // reads back with the STRING tag.
        Assert.Equal((LoreMetadataTag.NUMERIC, 42UL), (Get("build").Value.Tag, Get("build").Value.Numeric));
        Assert.Equal((LoreMetadataTag.STRING, "ada"), (Get("owner").Value.Tag, Get("owner").Value.String));
        Assert.Equal(LoreMetadataTag.BINARY, Get("blob").Value.Tag);
        // A binary value reads back as the UTF-8 bytes of the string that was set.
        Assert.Equal("xyz"u8.ToArray(), Get("blob").Value.Binary);

        // Clearing with a Keys list removes only those keys: build is then not found, while owner
        // still reads ada.
        var cleared = CollectAsync(new LoreBranchMetadataClearArgs { Branch = name, Keys = new[] { "build" } }, Native.LoreBranchMetadataClear, Native.LoreBranchMetadataClearAsync);
        Assert.Equal(0, Status(cleared));
        Refused(Collect(new LoreBranchMetadataGetArgs { Branch = name, Key = "build" }, Native.LoreBranchMetadataGet, Native.LoreBranchMetadataGetAsync), LoreErrorCode.ADDRESS_NOT_FOUND);
        Assert.Equal("ada", Get("owner").Value.String);
        // A clear with no Keys set removes the remaining keys, so owner is not found afterwards.
        Collect(new LoreBranchMetadataClearArgs { Branch = name }, Native.LoreBranchMetadataClear, Native.LoreBranchMetadataClearAsync);
        Refused(Collect(new LoreBranchMetadataGetArgs { Branch = name, Key = "owner" }, Native.LoreBranchMetadataGet, Native.LoreBranchMetadataGetAsync), LoreErrorCode.ADDRESS_NOT_FOUND);
    }

    [Fact]
    public void AValueThatIsNotItsTypeIsRefusedAndNothingIsSet()
    {
        var name = Created();
        // The first pair is valid, but the second gives "x" as NUMERIC. The whole call is refused
        // with INVALID_ARGUMENTS, no metadata event is sent, and even key a stays unset, so the
        // set is all or nothing.
        var events = CollectAsync(new LoreBranchMetadataSetArgs { Branch = name, Keys = new[] { "a", "b" }, Values = new[] { "1", "x" }, Formats = new[] { LoreMetadataType.STRING, LoreMetadataType.NUMERIC } },
            Native.LoreBranchMetadataSet, Native.LoreBranchMetadataSetAsync);
        Refused(events, LoreErrorCode.INVALID_ARGUMENTS);
        Assert.Empty(events.OfType<LoreMetadataEventData>());
        Refused(Collect(new LoreBranchMetadataGetArgs { Branch = name, Key = "a" }, Native.LoreBranchMetadataGet, Native.LoreBranchMetadataGetAsync), LoreErrorCode.ADDRESS_NOT_FOUND);
    }

    [Fact]
    public void ABranchNeverCreatedGivesStatusTwoAndAnEmptyNameStatusOne()
    {
        // Uses a name that was never created. Archive, switch and metadata get on it are each
        // refused with ADDRESS_NOT_FOUND, across both call forms.
        var never = Unique("never");
        Refused(Collect(new LoreBranchArchiveArgs { Branch = never }, Native.LoreBranchArchive, Native.LoreBranchArchiveAsync), LoreErrorCode.ADDRESS_NOT_FOUND);
        Refused(CollectAsync(new LoreBranchSwitchArgs { Branch = never }, Native.LoreBranchSwitch, Native.LoreBranchSwitchAsync), LoreErrorCode.ADDRESS_NOT_FOUND);
        Refused(Collect(new LoreBranchMetadataGetArgs { Branch = never, Key = "k" }, Native.LoreBranchMetadataGet, Native.LoreBranchMetadataGetAsync), LoreErrorCode.ADDRESS_NOT_FOUND);
        // An empty branch name is refused with INVALID_ARGUMENTS. Refused returns the error data,
        // whose ErrorInner holds the message.
        Assert.Equal("branch is empty", Refused(Collect(new LoreBranchProtectArgs { Branch = "" }, Native.LoreBranchProtect, Native.LoreBranchProtectAsync), LoreErrorCode.INVALID_ARGUMENTS).ErrorInner);
    }
}
