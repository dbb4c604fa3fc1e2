/*
 * Drives the layer, link and lock operations through their native entry points and checks each
 * operation's events. Each test then reads the resulting state back through list, query or status
 * calls. Names come from Unique, so entries left by other tests never collide, and listing checks
 * filter by name or use Superset. Tests mix the blocking Collect form and the non-blocking
 * CollectAsync form so that both are exercised. Lock acquisition runs under the identity "ada" via
 * AsAda, while the other calls use default global arguments.
 */
using LoreVcs.Interop;
using LoreVcs.Types.Args;
using LoreVcs.Types.Enums;
using LoreVcs.Types.Events;
using Xunit;
using static LoreVcs.Tests.Lorelib;

namespace LoreVcs.Tests;

public class LayerLinkLockTests
{
    /// <summary>
    /// Uses the blocking form with a fixed source repository, source path "textures" and metadata
    /// "hd", which later assertions compare against. It returns the raw events so callers can pick
    /// out the one they need.
    /// </summary>
    private static List<LoreEvent> AddLayer(string target) =>
        Collect(new LoreLayerAddArgs { TargetPath = target, SourceRepository = "lore://assets", SourcePath = "textures", Metadata = "hd" }, Native.LoreLayerAdd, Native.LoreLayerAddAsync);

    /// <summary>
    /// Lists through the non-blocking form and keeps only the entry events, dropping the COMPLETE
    /// and END events that close the stream.
    /// </summary>
    private static List<LoreLayerEntryEventData> Layers() =>
        CollectAsync(new LoreLayerListArgs(), Native.LoreLayerList, Native.LoreLayerListAsync).OfType<LoreLayerEntryEventData>().ToList();

    [Fact]
    public void LayerAddCarriesItsInputAndListShowsIt()
    {
        var target = Unique("layer");
        // One fails unless exactly one add event is present.
        var added = One<LoreLayerAddEventData>(AddLayer(target));
        Assert.Equal((target, "textures", "hd"), (added.TargetPath, added.SourcePath, added.Metadata));
        // Single with a target filter is needed because layers added by other tests can still be
        // listed. This listing uses the blocking form, unlike Layers.
        var listed = Collect(new LoreLayerListArgs(), Native.LoreLayerList, Native.LoreLayerListAsync).OfType<LoreLayerEntryEventData>().Single(l => l.TargetPath == target);
        // The expected value is the repository the add event reported, not the literal passed in.
        Assert.Equal(added.SourceRepository, listed.SourceRepository);
        Assert.Equal("hd", listed.Metadata);
    }

    [Fact]
    public void LayerListShowsEachHeldLayer()
    {
        var targets = new[] { Unique("layer"), Unique("layer") };
        // Only TargetPath is set and the add events are discarded, so this test checks only that
        // the layers appear in the listing.
        foreach (var target in targets) CollectAsync(new LoreLayerAddArgs { TargetPath = target }, Native.LoreLayerAdd, Native.LoreLayerAddAsync);
        // Superset allows the listing to hold more than these two layers.
        Assert.Superset(targets.ToHashSet(), Layers().Select(l => l.TargetPath).ToHashSet());
    }

    [Fact]
    public void LayerRemoveTakesTheLayerAway()
    {
        var target = Unique("layer");
        AddLayer(target);
        // The removal event echoes the "textures" source path given by AddLayer, along with the
        // Purge flag.
        var removed = One<LoreLayerRemoveEventData>(CollectAsync(new LoreLayerRemoveArgs { TargetPath = target, Purge = true }, Native.LoreLayerRemove, Native.LoreLayerRemoveAsync));
        Assert.Equal((target, "textures", true), (removed.TargetPath, removed.SourcePath, removed.Purged));
        Assert.DoesNotContain(Layers(), l => l.TargetPath == target);
        // A second removal of the same target must be refused; Refused also checks the COMPLETE
        // status and the trailing END.
        Refused(Collect(new LoreLayerRemoveArgs { TargetPath = target }, Native.LoreLayerRemove, Native.LoreLayerRemoveAsync), LoreErrorCode.ADDRESS_NOT_FOUND);
    }

    /// <summary>
    /// The pin defaults to "main". The link URL and the source path "lib" are fixed so that the
    /// listing can be compared against them.
    /// </summary>
    private static List<LoreEvent> AddLink(string path, string pin = "main") =>
        Collect(new LoreLinkAddArgs { Link = "lore://lib", LinkPath = path, SourcePath = "lib", Pin = pin }, Native.LoreLinkAdd, Native.LoreLinkAddAsync);

    private static List<LoreLinkEntryEventData> Links() =>
        CollectAsync(new LoreLinkListArgs(), Native.LoreLinkList, Native.LoreLinkListAsync).OfType<LoreLinkEntryEventData>().ToList();

    [Fact]
    public void LinkAddAddsTheLink()
    {
        var path = Unique("link");
        var change = One<LoreLinkChangeEventData>(AddLink(path));
        // Adding reports the ADD action for the new link path.
        Assert.Equal((path, LoreFileAction.ADD), (change.LinkPath, change.Action));
        var listed = Links().Single(l => l.LinkPath == path);
        // The pin given at add time shows up in the listing as BranchName.
        Assert.Equal(("lib", "main"), (listed.SourcePath, listed.BranchName));
        // The change event's LinkRepository must match the Link field of the listing.
        Assert.Equal(change.LinkRepository, listed.Link);
    }

    [Fact]
    public void LinkListShowsEachHeldLink()
    {
        var paths = new[] { Unique("link"), Unique("link") };
        // No pin is set here; only the link URL and path are needed for the listing check.
        foreach (var path in paths) CollectAsync(new LoreLinkAddArgs { Link = "lore://lib", LinkPath = path }, Native.LoreLinkAdd, Native.LoreLinkAddAsync);
        var listed = Collect(new LoreLinkListArgs(), Native.LoreLinkList, Native.LoreLinkListAsync).OfType<LoreLinkEntryEventData>();
        Assert.Superset(paths.ToHashSet(), listed.Select(l => l.LinkPath).ToHashSet());
    }

    [Fact]
    public void LinkUpdateChangesThePin()
    {
        var path = Unique("link");
        var added = One<LoreLinkChangeEventData>(AddLink(path));
        var updated = One<LoreLinkChangeEventData>(CollectAsync(new LoreLinkUpdateArgs { LinkPath = path, Pin = "v2" }, Native.LoreLinkUpdate, Native.LoreLinkUpdateAsync));
        Assert.Equal(path, updated.LinkPath);
        // The Branch field of the change event must differ between the "main" pin and the "v2"
        // pin.
        Assert.NotEqual(added.Branch, updated.Branch);
        Assert.Equal("v2", Links().Single(l => l.LinkPath == path).BranchName);
        // The second update goes through the blocking form, so both forms are shown to persist the
        // new pin.
        Collect(new LoreLinkUpdateArgs { LinkPath = path, Pin = "v3" }, Native.LoreLinkUpdate, Native.LoreLinkUpdateAsync);
        Assert.Equal("v3", Links().Single(l => l.LinkPath == path).BranchName);
    }

    [Fact]
    public void LinkRemoveTakesTheLinkAway()
    {
        var path = Unique("link");
        AddLink(path);
        var removed = One<LoreLinkChangeEventData>(CollectAsync(new LoreLinkRemoveArgs { LinkPath = path }, Native.LoreLinkRemove, Native.LoreLinkRemoveAsync));
        // Removal reports the DELETE action.
        Assert.Equal((path, LoreFileAction.DELETE), (removed.LinkPath, removed.Action));
        Assert.DoesNotContain(Links(), l => l.LinkPath == path);
        // Removing an already removed link is refused with ADDRESS_NOT_FOUND.
        Refused(Collect(new LoreLinkRemoveArgs { LinkPath = path }, Native.LoreLinkRemove, Native.LoreLinkRemoveAsync), LoreErrorCode.ADDRESS_NOT_FOUND);
    }

    /// <summary>
    /// Builds an executor whose global arguments carry the identity "ada". Callers choose Collect
    /// or CollectAsync on the result.
    /// </summary>
    private static LoreExecutor<T> AsAda<T>(T args, LoreFunction<T> function, LoreFunctionAsync<T> functionAsync) =>
        new(new LoreGlobalArgs { Identity = "ada" }, args, function, functionAsync);

    /// <summary>
    /// Locks two fresh paths on the given branch as "ada" and asserts one acquire event per path,
    /// in request order. It returns the paths for the caller's own checks.
    /// </summary>
    private static string[] Acquired(string branch)
    {
        var paths = new[] { Unique("lock"), Unique("lock") };
        var events = AsAda(new LoreLockFileAcquireArgs { Paths = paths, Branch = branch }, Native.LoreLockFileAcquire, Native.LoreLockFileAcquireAsync).Collect();
        Assert.Equal(paths, events.OfType<LoreLockFileAcquireEventData>().Select(e => e.Path));
        return paths;
    }

    [Fact]
    public void LockAcquireHoldsEachPathAndIgnoresOneHeldAlready()
    {
        var paths = Acquired("main");
        // The range [..1] sends a one-element array holding only the first path, and .Result
        // blocks on the non-blocking form.
        var again = AsAda(new LoreLockFileAcquireArgs { Paths = paths[..1], Branch = "main" }, Native.LoreLockFileAcquire, Native.LoreLockFileAcquireAsync).CollectAsync().Result;
        // A path that is already held yields an ignore event and no acquire event.
        Assert.Equal(paths[0], One<LoreLockFileAcquireIgnoreEventData>(again).Path);
        Assert.Empty(again.OfType<LoreLockFileAcquireEventData>());
    }

    [Fact]
    public void LockQueryShowsTheHeldLocksThatMatch()
    {
        // A unique branch keeps the query to this test's two locks, so the begin count must be
        // exactly 2.
        var branch = Unique("locks");
        var paths = Acquired(branch);
        var events = CollectAsync(new LoreLockFileQueryArgs { Branch = branch, Owner = "ada" }, Native.LoreLockFileQuery, Native.LoreLockFileQueryAsync);
        Assert.Equal(2UL, One<LoreLockFileQueryBeginEventData>(events).Count);
        // Query events come in acquisition order, and each names "ada" as owner.
        Assert.Equal(paths.Select(p => (p, "ada")), events.OfType<LoreLockFileQueryEventData>().Select(e => (e.Path, e.Owner)));
        // Querying the same branch for another owner yields no lock entries.
        Assert.Empty(Collect(new LoreLockFileQueryArgs { Branch = branch, Owner = "grace" }, Native.LoreLockFileQuery, Native.LoreLockFileQueryAsync).OfType<LoreLockFileQueryEventData>());
    }

    [Fact]
    public void LockStatusGivesTheOwnerOfEachHeldPath()
    {
        var paths = Acquired("main");
        var free = Unique("free");
        // Asks about one held path and one path that was never locked, in that order.
        var statuses = Collect(new LoreLockFileStatusArgs { Paths = new[] { paths[0], free }, Branch = "main" }, Native.LoreLockFileStatus, Native.LoreLockFileStatusAsync)
            .OfType<LoreLockFileStatusEventData>().ToList();
        // Status events follow request order, and the free path reports an empty owner.
        Assert.Equal(new[] { (paths[0], "ada"), (free, "") }, statuses.Select(s => (s.Path, s.Owner)));
        Assert.NotEqual(0UL, statuses[0].LockedAt);
        // The range [1..] asks about the second held path alone, through the non-blocking form.
        Assert.Equal("ada", One<LoreLockFileStatusEventData>(CollectAsync(new LoreLockFileStatusArgs { Paths = paths[1..], Branch = "main" }, Native.LoreLockFileStatus, Native.LoreLockFileStatusAsync)).Owner);
    }

    [Fact]
    public void LockReleaseFreesEachHeldPathAndReportsOneNotHeld()
    {
        var paths = Acquired("main");
        // Append adds a never-locked path after the two held ones.
        var events = CollectAsync(new LoreLockFileReleaseArgs { Paths = paths.Append(Unique("never")).ToArray(), Branch = "main" }, Native.LoreLockFileRelease, Native.LoreLockFileReleaseAsync);
        Assert.Equal(paths, events.OfType<LoreLockFileReleaseEventData>().Select(e => e.Path));
        Assert.Single(events.OfType<LoreLockFileReleaseNotFoundEventData>());
        // The unknown path produces a single not-found event, yet the overall status stays 0.
        Assert.Equal(0, Status(events));
        // A query by Path alone, with no branch, finds nothing once the lock is released.
        Assert.Empty(Collect(new LoreLockFileQueryArgs { Path = paths[0] }, Native.LoreLockFileQuery, Native.LoreLockFileQueryAsync).OfType<LoreLockFileQueryEventData>());
    }

    [Fact]
    public void SubscribedLockChangesSendTheirNotifications()
    {
        // The subscription must exist before the lock calls so that their event streams carry
        // notification events.
        Collect(new LoreNotificationSubscribeArgs(), Native.LoreNotificationSubscribe, Native.LoreNotificationSubscribeAsync);
        // The finally block unsubscribes even when an assertion throws, so the subscription does
        // not outlive this test.
        try
        {
            var path = Unique("notified");
            // The acquire stream carries one resource-locked notification naming "ada" and the
            // path.
            var locked = One<LoreNotificationResourceLockedEventData>(AsAda(new LoreLockFileAcquireArgs { Paths = new[] { path }, Branch = "main" }, Native.LoreLockFileAcquire, Native.LoreLockFileAcquireAsync).Collect());
            Assert.Equal("ada", locked.UserId);
            Assert.Equal(new[] { path }, locked.Paths);
            // Release runs with default global arguments and still yields one unlocked
            // notification for the path.
            var unlocked = One<LoreNotificationResourceUnlockedEventData>(Collect(new LoreLockFileReleaseArgs { Paths = new[] { path }, Branch = "main" }, Native.LoreLockFileRelease, Native.LoreLockFileReleaseAsync));
            Assert.Equal(new[] { path }, unlocked.Paths);
        }
        finally
        {
            Collect(new LoreNotificationUnsubscribeArgs(), Native.LoreNotificationUnsubscribe, Native.LoreNotificationUnsubscribeAsync);
        }
    }

    [Fact]
    public void AnEmptyInputIsRefusedAndALinkNotHeldGivesStatusTwo()
    {
        // Refused returns the error event, whose ErrorInner carries the reason text.
        Assert.Equal("paths is empty", Refused(Collect(new LoreLockFileAcquireArgs { Paths = Array.Empty<string>() }, Native.LoreLockFileAcquire, Native.LoreLockFileAcquireAsync), LoreErrorCode.INVALID_ARGUMENTS).ErrorInner);
        Assert.Equal("target_path is empty", Refused(Collect(new LoreLayerAddArgs(), Native.LoreLayerAdd, Native.LoreLayerAddAsync), LoreErrorCode.INVALID_ARGUMENTS).ErrorInner);
        // This refusal goes through the non-blocking form for a link path that was never added.
        Refused(CollectAsync(new LoreLinkUpdateArgs { LinkPath = Unique("never"), Pin = "v1" }, Native.LoreLinkUpdate, Native.LoreLinkUpdateAsync), LoreErrorCode.ADDRESS_NOT_FOUND);
    }
}
