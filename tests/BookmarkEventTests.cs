/*
 * Checks that bookmark events feed the gateway's triggered-bookmark and event-action endpoints.
 * Rules are created over HTTP with the shared signed-in client, and events are created through an
 * IBookmarkEventService client taken from the gateway's own service provider. The results are then
 * read back over HTTP to see how each event joins its rule. Every test builds its call ids from a
 * new GUID, so tests that share the one gateway and server through the collection fixture only see
 * their own events.
 */
using System.Text.Json.Nodes;
using CYVITIX.Bookmarking.Contract.Models.BookmarkEvents;
using CYVITIX.Bookmarking.Contract.Services;
using CYVITIX.Service.Base.Services.Discovery;
using Microsoft.Extensions.DependencyInjection;

namespace CYVITIX.Bookmarking.Contract.Tests;

/// <summary>Jobs 3, 5 and 13: events created through the discoverable client feed triggered bookmarks and event actions.</summary>
[Collection(nameof(GatewayFixture))]
public class BookmarkEventTests(GatewayFixture fixture)
{
    /// <summary>
    /// The fixture's client already sends the user and tenant headers, so every request made with
    /// it counts as signed in.
    /// </summary>
    private readonly HttpClient _client = fixture.Client;

    /// <summary>
    /// Resolves the discovery wrapper for T from the gateway's container and blocks on
    /// GetServiceAsync with .Result. An unregistered T throws from GetRequiredService rather than
    /// failing an assert.
    /// </summary>
    private T Discoverable<T>() where T : class => fixture.Gateway.Services.GetRequiredService<IDiscoverableService<T>>().GetServiceAsync().Result;

    /// <summary>
    /// Asserting a null Error before returning makes a failed create stop the test here, instead of
    /// showing up later as a null event.
    /// </summary>
    private async Task<BookmarkEventData> CreateEvent(string callId, string ruleId, double offset, DateTime timestamp)
    {
        CreateBookmarkEventResponse response = await Discoverable<IBookmarkEventService>().CreateBookmarkEventAsync(
            new CreateBookmarkEventRequest { CallId = callId, RuleId = ruleId, MatchedText = "refund", OffsetSeconds = offset, Timestamp = timestamp });
        Assert.Null(response.Error);
        return response.BookmarkEvent;
    }

    /// <summary>
    /// Covers ten interfaces, one per line; each line only passes if the client handed out can be
    /// used as the interface that was asked for.
    /// </summary>
    [Fact]
    public void EveryDiscoverableServiceHandsOutAClientOfItsInterface()
    {
        Assert.IsAssignableFrom<IBookmarkRuleService>(Discoverable<IBookmarkRuleService>());
        Assert.IsAssignableFrom<IBookmarkRuleGroupService>(Discoverable<IBookmarkRuleGroupService>());
        Assert.IsAssignableFrom<IBookmarkEventService>(Discoverable<IBookmarkEventService>());
        Assert.IsAssignableFrom<IBookmarkEventActionService>(Discoverable<IBookmarkEventActionService>());
        Assert.IsAssignableFrom<IBookmarkQuestionService>(Discoverable<IBookmarkQuestionService>());
        Assert.IsAssignableFrom<IBookmarkService>(Discoverable<IBookmarkService>());
        Assert.IsAssignableFrom<IBookmarkTemplateService>(Discoverable<IBookmarkTemplateService>());
        Assert.IsAssignableFrom<ICheckListService>(Discoverable<ICheckListService>());
        Assert.IsAssignableFrom<ICheckListServiceV2>(Discoverable<ICheckListServiceV2>());
        Assert.IsAssignableFrom<IActionService>(Discoverable<IActionService>());
    }

    [Fact]
    public async Task EventsCreatedThroughTheDiscoverableClientAreStored()
    {
        string ruleId = await _client.CreateRule(new { name = "Stored", actions = new[] { "Sms" } });

        BookmarkEventData created = await CreateEvent($"call-{Guid.NewGuid()}", ruleId, 3, DateTime.UtcNow);

        Assert.False(string.IsNullOrEmpty(created.Id));
        // The literal 3.0 makes the expected tuple's third item a double, matching OffsetSeconds,
        // so one assert compares all three fields.
        Assert.Equal((ruleId, "refund", 3.0), (created.RuleId, created.MatchedText, created.OffsetSeconds));
        Assert.NotNull(created.CreatedDate);
    }

    [Fact]
    public async Task TriggeredBookmarksAreBuiltFromTheEventsAndTheirRules()
    {
        // A second call id lets the callRecordId query prove it leaves out the events of other
        // calls.
        string callId = $"call-{Guid.NewGuid()}", otherCall = $"call-{Guid.NewGuid()}";
        string ruleId = await _client.CreateRule(new { name = "Refund", colour = "red", icon = "cash", bookmarkType = "Bookmark", values = new[] { "refund" }, notifiers = new[] { "Manager" }, actions = new[] { "Sms" }, content = "Offer credit" });
        // A CallAssist rule gives the onlyBookmarkTypeBookmarks filter below an event it must
        // drop.
        string callAssistRule = await _client.CreateRule(new { name = "Assist", bookmarkType = "CallAssist" });
        // A fixed UTC start makes createdDate and the time window below comparable exactly.
        var start = new DateTime(2026, 1, 1, 10, 0, 0, DateTimeKind.Utc);
        await CreateEvent(callId, ruleId, 12.5, start);
        await CreateEvent(callId, callAssistRule, 20, start.AddMinutes(1));
        await CreateEvent(callId, ruleId, 40, start.AddMinutes(5));
        // This event names a rule that does not exist.
        await CreateEvent(callId, "no-such-rule", 50, start.AddMinutes(6));
        await CreateEvent(otherCall, ruleId, 1, start);

        var (status, body) = await _client.Get($"api/v1/bookmarkrule/triggered-bookmarks?callRecordId={callId}");
        Assert.Equal(200, status);
        JsonArray entries = body!["triggeredBookmarks"]!.AsArray();
        // Of the four events on callId, the one on no-such-rule is dropped, leaving offsets 12.5,
        // 20 and 40, with 12.5 first.
        Assert.Equal(3, entries.Count);
        JsonNode first = entries[0]!;
        // Name, colour, icon, type and content are copied from the rule, while the offset 12.5
        // comes back as 12 whole seconds.
        Assert.Equal((callId, ruleId, "Refund", "red", "cash", "Bookmark", "Offer credit", 12),
            (first["callRecordId"]!.GetValue<string>(), first["bookmarkId"]!.GetValue<string>(), first["bookmarkName"]!.GetValue<string>(),
             first["bookmarkColour"]!.GetValue<string>(), first["bookmarkIcon"]!.GetValue<string>(), first["bookmarkType"]!.GetValue<string>(),
             first["bookmarkContent"]!.GetValue<string>(), first["durationIntoCallInSeconds"]!.GetValue<int>()));
        Assert.Equal(["refund"], first["bookmarkTriggers"]!.AsArray().Select(t => t!.GetValue<string>()));
        // createdDate is the Timestamp passed when the event was created (start), not the time it
        // was stored.
        Assert.Equal(start, first["createdDate"]!.GetValue<DateTime>());

        // The window runs from start+30s to start+10min and is formatted with "O" so it
        // round-trips. It drops the 12.5 event at start and otherCall's event at start. It keeps
        // the CallAssist event at +1min and the event at 40 seconds (+5min). The type filter then
        // removes CallAssist, which leaves only 40.
        string window = $"startTime={start.AddSeconds(30):O}&endTime={start.AddMinutes(10):O}";
        // callIds is repeated once per call, so both calls are queried together.
        var (_, filtered) = await _client.Get($"api/v1/bookmarkrule/triggered-bookmarks?callIds={callId}&callIds={otherCall}&{window}&onlyBookmarkTypeBookmarks=true");
        Assert.Equal(40, Assert.Single(filtered!["triggeredBookmarks"]!.AsArray())!["durationIntoCallInSeconds"]!.GetValue<int>());

        // offset 2 with limit 1 skips 12.5 and 20 and returns 40. Pagination count stays 3, the
        // total before paging.
        var (_, paged) = await _client.Get($"api/v1/bookmarkrule/triggered-bookmarks?callRecordId={callId}&offset=2&limit=1");
        Assert.Equal(40, Assert.Single(paged!["triggeredBookmarks"]!.AsArray())!["durationIntoCallInSeconds"]!.GetValue<int>());
        Assert.Equal(3, paged["pagination"]!["count"]!.GetValue<int>());
    }

    [Fact]
    public async Task EventActionsAreListedUpdatedAndDeleted()
    {
        string callId = $"call-{Guid.NewGuid()}";
        // A rule with two actions should give one pending action per entry once an event fires on
        // it.
        string ruleId = await _client.CreateRule(new { name = "Follow up", actions = new[] { "Sms", "Email" } });
        BookmarkEventData bookmarkEvent = await CreateEvent(callId, ruleId, 5, DateTime.UtcNow);
        const string actions = "api/v1/bookmark-event-actions";

        var (status, listed) = await _client.Get($"{actions}?callId={callId}");
        Assert.Equal(200, status);
        JsonArray data = listed!["data"]!.AsArray();
        // The actions are listed in the order the rule gives them, each Pending and tied to the
        // event just created.
        Assert.Equal(["Sms", "Email"], data.Select(a => a!["actionType"]!.GetValue<string>()));
        Assert.All(data, a => Assert.Equal(("Pending", bookmarkEvent.Id), (a!["status"]!.GetValue<string>(), a["bookmarkEventId"]!.GetValue<string>())));
        Assert.Equal(2, listed["pagination"]!["count"]!.GetValue<int>());
        // The ids are picked by position, which relies on the Sms-then-Email order checked above.
        string smsId = data[0]!["id"]!.GetValue<string>(), emailId = data[1]!["id"]!.GetValue<string>();

        // Setting the status to Done also stamps modifiedDate on the answered action.
        var (updateStatus, updated) = await _client.Put($"{actions}/{smsId}", new { status = "Done" });
        Assert.Equal(200, updateStatus);
        Assert.Equal("Done", updated!["data"]!["status"]!.GetValue<string>());
        Assert.NotNull(updated["data"]!["modifiedDate"]);
        // Status and actionType filters combine, so only the updated Sms action matches.
        var (_, done) = await _client.Get($"{actions}?callId={callId}&status=Done&actionType=Sms");
        Assert.Equal(smsId, Assert.Single(done!["data"]!.AsArray())!["id"]!.GetValue<string>());

        // After the Email action is deleted, a second delete of the same id and an update of an
        // unknown id both answer 404.
        Assert.Equal(200, (await _client.Delete($"{actions}/{emailId}")).Status);
        Assert.Single((await _client.Get($"{actions}?callId={callId}")).Body!["data"]!.AsArray());
        Assert.Equal(404, (await _client.Delete($"{actions}/{emailId}")).Status);
        Assert.Equal(404, (await _client.Put($"{actions}/no-such-action", new { status = "Done" })).Status);
    }
}
