/*
 * Runs the auth, notification, service and shared store calls against the native library and
 * checks the events they send: their tags and order, the fields of their data, and the final
 * status or refusal code. Several tests make logins with Unique tokens, then pick out their own
 * identity by user id, since other logins may already be held. ClearRemovesEveryLogin removes
 * every held login, and the notification tests subscribe and unsubscribe, so state carries over
 * from test to test. By default xUnit runs the tests of one class one at a time.
 */
using LoreVcs.Interop;
using LoreVcs.Types.Args;
using LoreVcs.Types.Enums;
using LoreVcs.Types.Events;
using Xunit;
using static LoreVcs.Tests.Lorelib;

namespace LoreVcs.Tests;

public class AuthNotificationServiceTests
{
    /// <summary>
    /// Unlike LoginUser, this passes a token type and an auth URL, and the first test checks that
    /// the auth URL and the remote URL come back in the identity.
    /// </summary>
    private static List<LoreEvent> Login(string token) =>
        Collect(new LoreAuthLoginWithTokenArgs { RemoteUrl = "https://lore.test/repo", Token = token, TokenType = "bearer", AuthUrl = "https://auth.test" },
            Native.LoreAuthLoginWithToken, Native.LoreAuthLoginWithTokenAsync);

    /// <summary>
    /// Returns the id from the single user-token event, which later tests use to find their own
    /// login among all held identities.
    /// </summary>
    private static string LoginUser(string token) =>
        One<LoreAuthUserTokenEventData>(CollectAsync(new LoreAuthLoginWithTokenArgs { RemoteUrl = "https://lore.test/repo", Token = token }, Native.LoreAuthLoginWithToken, Native.LoreAuthLoginWithTokenAsync)).Id;

    /// <summary>
    /// Tokens are left out of the listed identities unless withToken is set.
    /// </summary>
    private static List<LoreAuthIdentityEventData> Identities(bool withToken = false) =>
        CollectAsync(new LoreAuthListArgs { WithToken = withToken }, Native.LoreAuthList, Native.LoreAuthListAsync).OfType<LoreAuthIdentityEventData>().ToList();

    [Fact]
    public void LoginWithTokenSendsTheTokenAndTheIdentityItHolds()
    {
        var token = Unique("token");
        var events = Login(token);
        // The order is fixed: the user-token event, then the identity, then COMPLETE and END.
        Assert.Equal(new[] { LoreEventTag.AUTH_USER_TOKEN, LoreEventTag.AUTH_IDENTITY, LoreEventTag.COMPLETE, LoreEventTag.END }, Tags(events));
        var user = One<LoreAuthUserTokenEventData>(events);
        Assert.Equal(token, user.Token);
        var identity = One<LoreAuthIdentityEventData>(events);
        // Compares all four fields at once as a tuple, so a failure shows both whole tuples side
        // by side.
        Assert.Equal(("https://auth.test", "https://lore.test/repo", user.Id, token), (identity.AuthUrl, identity.Resource, identity.UserId, identity.Token));
    }

    [Fact]
    public void AuthListShowsEachLoginWithItsTokenOnlyWhenAsked()
    {
        var token = Unique("list");
        var user = LoginUser(token);
        // Without WithToken the identity still appears, but its token is an empty string.
        Assert.Equal("", Identities().Single(i => i.UserId == user).Token);
        var withTokens = Collect(new LoreAuthListArgs { WithToken = true }, Native.LoreAuthList, Native.LoreAuthListAsync).OfType<LoreAuthIdentityEventData>();
        Assert.Equal(token, withTokens.Single(i => i.UserId == user).Token);
    }

    [Fact]
    public void LocalUserInfoShowsTheHeldLogins()
    {
        var first = LoginUser(Unique("local"));
        var second = LoginUser(Unique("local"));
        var infos = CollectAsync(new LoreAuthLocalUserInfoArgs { UserIds = new[] { first, second } }, Native.LoreAuthLocalUserInfo, Native.LoreAuthLocalUserInfoAsync)
            .OfType<LoreAuthUserInfoEventData>().Select(i => i.Id);
        // Assert.Equal on sequences checks order too, so the infos must come back in the order the
        // ids were requested.
        Assert.Equal(new[] { first, second }, infos);
        var all = Collect(new LoreAuthLocalUserInfoArgs(), Native.LoreAuthLocalUserInfo, Native.LoreAuthLocalUserInfoAsync).OfType<LoreAuthUserInfoEventData>().Select(i => i.Id);
        // With no ids given, every held login is answered; Superset allows for logins left by
        // other tests.
        Assert.Superset(new[] { first, second }.ToHashSet(), all.ToHashSet());
    }

    [Fact]
    public void UserInfoAnswersEachRequestedId()
    {
        var events = Both(new LoreAuthUserInfoArgs { UserIds = new[] { "ada", "grace" } }, Native.LoreAuthUserInfo, Native.LoreAuthUserInfoAsync);
        Assert.Equal(new[] { "ada", "grace" }, events.OfType<LoreAuthUserInfoEventData>().Select(i => i.Id));
        Assert.Equal(0, Status(events));
    }

    [Fact]
    public void InteractiveLoginSendsItsUrlAndSignsNobodyIn()
    {
        var before = Identities().Count;
        var events = Both(new LoreAuthLoginInteractiveArgs { RemoteUrl = "https://lore.test", NoBrowser = true }, Native.LoreAuthLoginInteractive, Native.LoreAuthLoginInteractiveAsync);
        Assert.Equal("https://lore.test/login", One<LoreAuthUrlEventData>(events).Url);
        // Counting identities before and after shows that the interactive login added no identity.
        Assert.Equal(before, Identities().Count);
    }

    [Fact]
    public void LogoutRemovesTheLoginAndAnUnknownUserGivesStatusTwo()
    {
        var user = LoginUser(Unique("logout"));
        var events = CollectAsync(new LoreAuthLogoutArgs { UserId = user }, Native.LoreAuthLogout, Native.LoreAuthLogoutAsync);
        Assert.Equal(user, One<LoreAuthIdentityEventData>(events).UserId);
        Assert.DoesNotContain(Identities(), i => i.UserId == user);
        // Logging out the same user a second time is refused with ADDRESS_NOT_FOUND.
        Refused(Collect(new LoreAuthLogoutArgs { UserId = user }, Native.LoreAuthLogout, Native.LoreAuthLogoutAsync), LoreErrorCode.ADDRESS_NOT_FOUND);
    }

    [Fact]
    public void ClearRemovesEveryLogin()
    {
        var users = new[] { LoginUser(Unique("clear")), LoginUser(Unique("clear")) };
        var removed = Collect(new LoreAuthClearArgs(), Native.LoreAuthClear, Native.LoreAuthClearAsync).OfType<LoreAuthIdentityEventData>().Select(i => i.UserId);
        Assert.Superset(users.ToHashSet(), removed.ToHashSet());
        Assert.Empty(Identities());
        // A second clear finds nothing left and sends no identity events.
        Assert.Empty(CollectAsync(new LoreAuthClearArgs(), Native.LoreAuthClear, Native.LoreAuthClearAsync).OfType<LoreAuthIdentityEventData>());
    }

    [Fact]
    public void AnEmptyTokenIsRefused()
    {
        var events = Collect(new LoreAuthLoginWithTokenArgs { Token = "" }, Native.LoreAuthLoginWithToken, Native.LoreAuthLoginWithTokenAsync);
        // The refusal is INVALID_ARGUMENTS, and the inner error text must match exactly.
        Assert.Equal("token is empty", Refused(events, LoreErrorCode.INVALID_ARGUMENTS).ErrorInner);
    }

    [Fact]
    public void SubscribedNotificationsFollowBranchCreate()
    {
        var subscribed = Collect(new LoreNotificationSubscribeArgs(), Native.LoreNotificationSubscribe, Native.LoreNotificationSubscribeAsync);
        try
        {
            // The Repository value in the subscription event must have exactly 16 entries.
            Assert.Equal(16, One<LoreNotificationSubscribedEventData>(subscribed).Repository.Length);
            var name = Unique("notified");
            var created = Collect(new LoreBranchCreateArgs { Branch = name }, Native.LoreBranchCreate, Native.LoreBranchCreateAsync);
            var info = One<LoreBranchInfoEventData>(Collect(new LoreBranchInfoArgs { Branch = name }, Native.LoreBranchInfo, Native.LoreBranchInfoAsync));
            // The notification names the branch by the same id that branch info reports, not by
            // its name.
            Assert.Equal(info.Id, One<LoreNotificationBranchCreatedEventData>(created).Branch);
        }
        finally
        {
            // Unsubscribing in finally keeps a failed assertion from leaving the subscription
            // active for later tests.
            CollectAsync(new LoreNotificationUnsubscribeArgs(), Native.LoreNotificationUnsubscribe, Native.LoreNotificationUnsubscribeAsync);
        }
    }

    [Fact]
    public void UnsubscribedBranchCreateSendsNoNotification()
    {
        CollectAsync(new LoreNotificationSubscribeArgs(), Native.LoreNotificationSubscribe, Native.LoreNotificationSubscribeAsync);
        var events = CollectAsync(new LoreNotificationUnsubscribeArgs(), Native.LoreNotificationUnsubscribe, Native.LoreNotificationUnsubscribeAsync);
        // The unsubscribe call sends NOTIFICATION_UNSUBSCRIBED as its first event.
        Assert.Equal(LoreEventTag.NOTIFICATION_UNSUBSCRIBED, events[0].Tag);
        var created = Collect(new LoreBranchCreateArgs { Branch = Unique("quiet") }, Native.LoreBranchCreate, Native.LoreBranchCreateAsync);
        Assert.DoesNotContain(created, e => e.Tag == LoreEventTag.NOTIFICATION_BRANCH_CREATED);
    }

    [Fact]
    public void ServiceStartAndStopReportProgress()
    {
        Assert.Equal(new[] { LoreEventTag.PROGRESS, LoreEventTag.COMPLETE, LoreEventTag.END },
            Tags(Both(new LoreServiceStartArgs(), Native.LoreServiceStart, Native.LoreServiceStartAsync)));
        // Stopping with All set reports the same event sequence as starting.
        Assert.Equal(new[] { LoreEventTag.PROGRESS, LoreEventTag.COMPLETE, LoreEventTag.END },
            Tags(Both(new LoreServiceStopArgs { All = true }, Native.LoreServiceStop, Native.LoreServiceStopAsync)));
    }

    [Fact]
    public void SharedStoreInfoReadsBackWhatCreateAndSetUseAutomaticallyMade()
    {
        var path = Unique("/tmp/shared");
        // This first store uses its own Unique path, different from path, and only its status is
        // checked.
        var created = Collect(new LoreSharedStoreCreateArgs { Path = Unique("/tmp/shared") }, Native.LoreSharedStoreCreate, Native.LoreSharedStoreCreateAsync);
        Assert.Equal(0, Status(created));
        created = CollectAsync(new LoreSharedStoreCreateArgs { Path = path, RemoteUrl = "https://lore.test" }, Native.LoreSharedStoreCreate, Native.LoreSharedStoreCreateAsync);
        Assert.Equal(path, One<LoreSharedStoreCreateEventData>(created).Path);
        // Disabling automatic use answers with shared store info that shows UseAutomatically as
        // false.
        Assert.False(One<LoreSharedStoreInfoEventData>(Collect(new LoreSharedStoreSetUseAutomaticallyArgs { Enabled = false }, Native.LoreSharedStoreSetUseAutomatically, Native.LoreSharedStoreSetUseAutomaticallyAsync)).UseAutomatically);

        var set = CollectAsync(new LoreSharedStoreSetUseAutomaticallyArgs { Enabled = true }, Native.LoreSharedStoreSetUseAutomatically, Native.LoreSharedStoreSetUseAutomaticallyAsync);
        Assert.True(One<LoreSharedStoreInfoEventData>(set).UseAutomatically);

        var info = One<LoreSharedStoreInfoEventData>(Both(new LoreSharedStoreInfoArgs(), Native.LoreSharedStoreInfo, Native.LoreSharedStoreInfoAsync));
        // Only the second store's path and remote URL are listed, so the first create is not
        // expected to appear in the info.
        Assert.Equal(new[] { path }, info.Paths);
        Assert.Equal(new[] { "https://lore.test" }, info.RemoteUrls);
        Assert.Equal(new[] { true }, info.Exists);
        Assert.True(info.UseAutomatically);
    }
}
