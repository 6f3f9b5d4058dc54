/*
 * Covers bookmark templates (v2), checklists through both the v1 and v2 routes, and bookmarks
 * posted on a call, all through the gateway with the fixture's signed-in client. Most tests first
 * create templates with CreateTemplate and then refer to them by id from checklists or from other
 * templates. Names, assignee ids and call ids carry GUIDs, so tests sharing the one server find
 * only their own records in lists that span the whole tenant.
 */
using System.Text.Json.Nodes;

namespace CYVITIX.Bookmarking.Contract.Tests;

/// <summary>Jobs 9, 10, 11 and 12: templates v2, checklists v1 and v2, and the latest bookmark of a call.</summary>
[Collection(nameof(GatewayFixture))]
public class CheckListTests(GatewayFixture fixture)
{
    private readonly HttpClient _client = fixture.Client;

    /// <summary>
    /// Fills lookingFor and sources, the two fields whose absence the 400 check below reports, and
    /// answers the new template's id.
    /// </summary>
    private async Task<string> CreateTemplate(string name) =>
        (await _client.Post("api/v2/bookmarktemplate", new { name, lookingFor = $"{name} talk", sources = new[] { "transcript" } })).Body!["bookmarkTemplate"]!["id"]!.GetValue<string>();

    [Fact]
    public async Task TemplateV2StoresEveryFieldWithEnumsAsNames()
    {
        string trigger = await CreateTemplate("Pricing");

        // The enums are posted as numbers and come back as names: triggeredBy 2 is read as
        // BookmarkTriggers, notify [1] as Manager, and actions [1, 0] as Email then Sms, in the
        // order sent.
        var (status, body) = await _client.Post("api/v2/bookmarktemplate", new
        {
            name = "Discount",
            colour = "green",
            bookmarkType = "CallAssist",
            triggeredBy = 2,
            notify = new[] { 1 },
            actions = new[] { 1, 0 },
            triggers = new[] { "discount", "cheaper" },
            bookmarkTriggers = new[] { trigger, "no-such-template" },
            isFavorite = true,
            captureLimit = 0,
            lookingFor = "asks for a lower price",
            sources = new[] { "transcript", "notes" },
            isSoundsLike = true,
            triggerKeywords = new[] { "deal" }
        });

        Assert.Equal(200, status);
        JsonNode template = body!["bookmarkTemplate"]!;
        Assert.Equal(("Discount", "green", "CallAssist", "BookmarkTriggers", "asks for a lower price", true, 0),
            (template["name"]!.GetValue<string>(), template["colour"]!.GetValue<string>(), template["bookmarkType"]!.GetValue<string>(),
             template["triggeredBy"]!.GetValue<string>(), template["lookingFor"]!.GetValue<string>(), template["isFavorite"]!.GetValue<bool>(),
             template["captureLimit"]!.GetValue<int>()));
        Assert.Equal(["Manager"], Http.Strings(template["notify"]));
        Assert.Equal(["Email", "Sms"], Http.Strings(template["actions"]));
        Assert.Equal(["discount", "cheaper"], Http.Strings(template["triggers"]));
        Assert.Equal(["transcript", "notes"], Http.Strings(template["sources"]));
        // bookmarkTriggers is posted as ids and answered as templates. The unknown id is dropped
        // and only "Pricing" remains.
        Assert.Equal(["Pricing"], Http.Strings(template["bookmarkTriggers"], "name"));
        Assert.NotNull(template["createdDate"]);

        var (invalid, errors) = await _client.Post("api/v2/bookmarktemplate", new { name = "No focus" });
        Assert.Equal(400, invalid);
        // The keys are sorted with Order(), so the check does not depend on the order of the error
        // object's properties.
        Assert.Equal(["LookingFor", "Sources"], errors!["errors"]!.AsObject().Select(e => e.Key).Order());
    }

    [Fact]
    public async Task CheckListV1IsAddedFoundByTenantAndAssigneeUpdatedAndDeleted()
    {
        string first = await CreateTemplate("Opening"), second = await CreateTemplate("Closing");
        string team = $"team-{Guid.NewGuid()}";
        const string v1 = "api/v1/CheckList";

        // The bookmarks are sent with order 2 before order 1, and the answer lists Opening before
        // Closing, which follows the order field.
        var (status, added) = await _client.Post(v1, new
        {
            name = $"Call flow {team}",
            usedById = team,
            usedByType = "Team",
            orderIndex = 4,
            bookmarks = new[] { new { bookmarkTemplateId = second, order = 2 }, new { bookmarkTemplateId = first, order = 1 } }
        });
        Assert.Equal(200, status);
        JsonNode checkList = added!["data"]!;
        string id = checkList["id"]!.GetValue<string>();
        Assert.Equal(["Opening", "Closing"], Http.Strings(checkList["bookmarks"], "name"));
        // tenantCode and createdBy come from the fixture's sign-in headers, not from the body.
        Assert.Equal((GatewayFixture.TenantCode, GatewayFixture.UserId), (checkList["tenantCode"]!.GetValue<string>(), checkList["createdBy"]!.GetValue<string>()));

        // The limit of 1000 keeps this checklist from being paged out among the other checklists
        // of the shared tenant.
        var (_, byTenant) = await _client.Get($"{v1}/{GatewayFixture.TenantCode}?limit=1000");
        Assert.Contains(id, Http.Strings(byTenant!["data"], "id"));

        // A lookup by assignee type and id answers one checklist object in data, not an array.
        var (_, byAssignee) = await _client.Get($"{v1}/Team/{team}");
        Assert.Equal(id, byAssignee!["data"]!["id"]!.GetValue<string>());

        // The update sends a name and one bookmark. The list of bookmarks is replaced while
        // usedById keeps the team.
        var (_, updated) = await _client.Put($"{v1}/{id}", new { name = "Renamed flow", bookmarks = new[] { new { bookmarkTemplateId = second, order = 1 } } });
        Assert.Equal(("Renamed flow", team), (updated!["data"]!["name"]!.GetValue<string>(), updated["data"]!["usedById"]!.GetValue<string>()));
        Assert.Equal(["Closing"], Http.Strings(updated["data"]!["bookmarks"], "name"));

        Assert.Equal(200, (await _client.Delete($"{v1}/{id}")).Status);
        // After the delete, both a lookup and an update of the checklist answer 404.
        Assert.Equal(404, (await _client.Get($"{v1}/Team/{team}")).Status);
        Assert.Equal(404, (await _client.Put($"{v1}/{id}", new { name = "gone" })).Status);
    }

    [Fact]
    public async Task CheckListV2ListsByTenantWithFiltersInOrder()
    {
        // The search term is sent in upper case to show that matching ignores case.
        string tag = $"{Guid.NewGuid()}";
        const string v2 = "api/v2/CheckList";
        // The creation order is B, A, C, while orderIndex runs 2, 1, 0.
        await _client.Post(v2, new { name = $"B {tag}", usedById = "q-1", usedByType = "Queue", orderIndex = 2 });
        await _client.Post(v2, new { name = $"A {tag}", usedById = "q-2", usedByType = "Queue", orderIndex = 1 });
        await _client.Post(v2, new { name = $"C {tag}", usedById = "u-1", usedByType = "User", orderIndex = 0 });

        var (status, listed) = await _client.Get($"{v2}/{GatewayFixture.TenantCode}?searchTerm={tag.ToUpperInvariant()}&usedByType=Queue");

        Assert.Equal(200, status);
        // C is a User checklist and is filtered out. A (orderIndex 1) comes before B (orderIndex
        // 2), so the list follows orderIndex, not creation order.
        Assert.Equal([$"A {tag}", $"B {tag}"], Http.Strings(listed!["data"], "name"));
        // Another tenant's list does not contain these checklists even with the same search term.
        Assert.Empty((await _client.Get($"{v2}/other-tenant?searchTerm={tag}")).Body!["data"]!.AsArray());
    }

    [Fact]
    public async Task TemplatesReachAssigneesAllowedRulesAndTheChecklistsOfACall()
    {
        string shared = await CreateTemplate("Greeting"), extra = await CreateTemplate("Upsell");
        string user = $"user-{Guid.NewGuid()}", callId = $"call-{Guid.NewGuid()}";
        // One checklist goes through v1 and one through v2, both for the same user, and both
        // include the shared template.
        await _client.Post("api/v1/CheckList", new { name = "First", usedById = user, usedByType = "User", bookmarks = new[] { new { bookmarkTemplateId = shared, order = 1 } } });
        await _client.Post("api/v2/CheckList", new { name = "Second", usedById = user, usedByType = "User", bookmarks = new[] { new { bookmarkTemplateId = shared, order = 1 }, new { bookmarkTemplateId = extra, order = 2 } } });

        Assert.Equal(["First", "Second"], Http.Strings((await _client.Get($"api/v2/CheckList/User/{user}/all")).Body!["data"], "name"));
        // The shared template appears once although both checklists hold it, followed by extra.
        Assert.Equal([shared, extra], Http.Strings((await _client.Get($"api/v2/CheckList/User/{user}/rules")).Body!["data"], "id"));
        // Before any bookmark names this call, it has no checklists.
        Assert.Empty((await _client.Get($"api/v2/CheckList/call/{callId}")).Body!["data"]!.AsArray());

        // Posting a bookmark with this call and user ties the call to the user, so the user's
        // checklists then appear under the call.
        await _client.Post("api/v2/bookmark", new { callRecordId = callId, userId = user, transcriptionSegments = new[] { new { content = "hello", endTimeInSeconds = 9.5 } } });

        var (status, byCall) = await _client.Get($"api/v2/CheckList/call/{callId}");
        Assert.Equal(200, status);
        Assert.Equal(["First", "Second"], Http.Strings(byCall!["data"], "name"));
        Assert.Equal(["Greeting", "Upsell"], Http.Strings(byCall["data"]![1]!["bookmarks"], "name"));
    }

    [Fact]
    public async Task ProcessingTheLatestBookmarkAddsToTheCallsSummary()
    {
        string callId = $"call-{Guid.NewGuid()}";
        // Builds two segments; the second's end time is varied between the two posts.
        object Segments(double end) => new[] { new { content = "start", endTimeInSeconds = 3.0 }, new { content = "price?", endTimeInSeconds = end } };

        var (status, first) = await _client.Post("api/v2/bookmark", new { callRecordId = callId, userId = "agent-7", bookmarkType = "Manual", transcriptionSegments = Segments(42.8) });
        Assert.Equal(200, status);
        Assert.Equal("agent-7", first!["userId"]!.GetValue<string>());
        Assert.Equal(["start", "price?"], Http.Strings(first["transcriptionSegments"], "content"));
        JsonNode bookmark = Assert.Single(first["callData"]!["bookmarks"]!.AsArray())!;
        // The last segment ends at 42.8, and the bookmark's duration is 42, with the fraction
        // dropped.
        Assert.Equal(42, bookmark["durationIntoCallInSeconds"]!.GetValue<int>());
        Assert.Equal(2, bookmark["transcriptionSegments"]!.AsArray().Count);
        Assert.NotNull(bookmark["createdDate"]);

        // A second post on the same call reuses the same call data, and the bookmarks build up as
        // 42 then 60.
        var (_, second) = await _client.Post("api/v2/bookmark", new { callRecordId = callId, userId = "agent-7", transcriptionSegments = Segments(60) });
        Assert.Equal(first["callData"]!["id"]!.GetValue<string>(), second!["callData"]!["id"]!.GetValue<string>());
        Assert.Equal(["42", "60"], Http.Strings(second["callData"]!["bookmarks"], "durationIntoCallInSeconds"));
    }
}
