/*
 * Contract tests that drive the bookmarking gateway over HTTP through the shared fixture's client.
 * They cover rule groups, creation questions, user answers with the questionnaire, and trigger
 * hints. Each test builds its own data under GUID-based team, tenant or user values, so list
 * filters only ever match rows that test created. Later steps in a test depend on earlier ones, so
 * their order matters.
 */
using System.Text.Json.Nodes;

namespace CYVITIX.Bookmarking.Contract.Tests;

/// <summary>Jobs 4, 6, 7 and 8: rule groups, creation questions, answers with the questionnaire, and trigger hints.</summary>
[Collection(nameof(GatewayFixture))]
public class RuleGroupAndQuestionTests(GatewayFixture fixture)
{
    /// <summary>
    /// Both route prefixes are declared in one statement; the question routes use a hyphen and the
    /// group route does not, and each must match the gateway exactly.
    /// </summary>
    private const string Groups = "api/v1/bookmarkrulegroup", Questions = "api/v1/bookmark-question";
    /// <summary>
    /// The collection attribute makes every test in this class share one fixture, and with it this
    /// client and its signed-in user.
    /// </summary>
    private readonly HttpClient _client = fixture.Client;

    [Fact]
    public async Task RuleGroupIsCreatedReadUpdatedListedAndDeleted()
    {
        string first = await _client.CreateRule(new { name = "Greeting", colour = "blue", isActive = true });
        string second = await _client.CreateRule(new { name = "Farewell", colour = "blue", isActive = true });
        // A unique team id keeps the filtered listings below from picking up groups left by other
        // runs.
        string team = $"team-{Guid.NewGuid()}";

        // The rule ids are sent as second, first, plus an id that does not exist. The group is
        // expected to keep request order and drop the unknown id silently rather than fail.
        var (status, created) = await _client.Post(Groups, new
        {
            name = "Sales basics",
            bookmarkRuleIds = new[] { second, first, "no-such-rule" },
            assignments = new object[] { new { assignType = "Team", assignId = team }, new { assignType = "User", assignId = "user-9", priority = 2 } }
        });
        Assert.Equal(200, status);
        JsonNode group = created!["bookmarkRuleGroup"]!;
        long id = group["id"]!.GetValue<long>();
        // The tuple compares three fields in one assertion: default active, a count of 2 because
        // the unknown rule was dropped, and the fixture's user as creator.
        Assert.Equal((true, 2, GatewayFixture.UserId), (group["isActive"]!.GetValue<bool>(), group["bookmarkCount"]!.GetValue<int>(), group["createdBy"]!.GetValue<string>()));
        Assert.Equal(["Farewell", "Greeting"], Http.Strings(group["items"], "name"));
        // Item priorities come from list position: Farewell at index 0, Greeting at index 1.
        Assert.Equal(["0", "1"], Http.Strings(group["items"], "priority"));
        // The team assignment sent no priority and defaults to 0; the user assignment keeps its
        // explicit 2.
        Assert.Equal(["0", "2"], Http.Strings(group["assignments"], "priority"));

        var (_, read) = await _client.Get($"{Groups}/{id}");
        Assert.Equal("Sales basics", read!["bookmarkRuleGroup"]!["name"]!.GetValue<string>());

        // The update replaces the whole rule list and assignment list instead of merging them, so
        // only Greeting remains.
        var (_, updated) = await _client.Put($"{Groups}/{id}", new { name = "Sales advanced", isActive = false, bookmarkRuleIds = new[] { first }, assignments = new[] { new { assignType = "Team", assignId = team } } });
        Assert.Equal(["Greeting"], Http.Strings(updated!["bookmarkRuleGroup"]!["items"], "name"));
        Assert.NotNull(updated["bookmarkRuleGroup"]!["modifiedDate"]);

        // The uppercase search term still finds "Sales advanced", so the search is
        // case-insensitive. Every other filter must match the updated group at the same time.
        var (_, listed) = await _client.Get($"{Groups}?searchTerm=ADVANCED&isActive=false&assignType=Team&assignId={team}&bookmarkRuleId={first}");
        Assert.Equal(id, Assert.Single(listed!["data"]!.AsArray())!["id"]!.GetValue<long>());
        // The second rule was removed by the update, so filtering by it finds nothing.
        Assert.Empty((await _client.Get($"{Groups}?assignId={team}&bookmarkRuleId={second}")).Body!["data"]!.AsArray());

        Assert.Equal(200, (await _client.Delete($"{Groups}/{id}")).Status);
        Assert.Equal(404, (await _client.Get($"{Groups}/{id}")).Status);
        // An update after delete also reports 404 rather than recreating the group.
        Assert.Equal(404, (await _client.Put($"{Groups}/{id}", new { name = "gone" })).Status);
    }

    [Fact]
    public async Task QuestionsAreListedByTenantAndOrderAndChanged()
    {
        string tenant = $"tenant-{Guid.NewGuid()}";
        // The question created first has display order 2. The listing below is expected to put it
        // second, so ordering follows displayOrder and not creation time.
        var (status, created) = await _client.Post($"{Questions}/question", new { name = "Industry?", choices = new[] { "Retail", "Health" }, displayOrder = 2, tenantCode = tenant });
        Assert.Equal(200, status);
        string late = created!["data"]!["id"]!.GetValue<string>();
        string early = (await _client.Post($"{Questions}/question", new { name = "Team size?", type = "text", displayOrder = 1, tenantCode = tenant })).Body!["data"]!["id"]!.GetValue<string>();
        // This question belongs to a different tenant and must not appear in the list or the count
        // of 2.
        await _client.Post($"{Questions}/question", new { name = "Elsewhere?", tenantCode = $"other-{tenant}" });

        var (_, listed) = await _client.Get($"{Questions}/questions?tenantCode={tenant}");
        Assert.Equal([early, late], Http.Strings(listed!["data"], "id"));
        Assert.Equal(2, listed["pagination"]!["count"]!.GetValue<int>());

        var (_, updated) = await _client.Put($"{Questions}/question/{early}", new { name = "Team size now?", isActive = false, displayOrder = 1 });
        Assert.Equal(("Team size now?", false), (updated!["data"]!["name"]!.GetValue<string>(), updated["data"]!["isActive"]!.GetValue<bool>()));
        // Deactivating the early question leaves only the late one under onlyActive.
        Assert.Equal([late], Http.Strings((await _client.Get($"{Questions}/questions?tenantCode={tenant}&onlyActive=true")).Body!["data"], "id"));

        Assert.Equal(200, (await _client.Delete($"{Questions}/question/{late}")).Status);
        Assert.Equal([early], Http.Strings((await _client.Get($"{Questions}/questions?tenantCode={tenant}")).Body!["data"], "id"));
        // A second delete of the same id returns 404.
        Assert.Equal(404, (await _client.Delete($"{Questions}/question/{late}")).Status);
    }

    [Fact]
    public async Task AnswersAreCreatedOrReplacedAndShownInTheQuestionnaire()
    {
        string tenant = $"tenant-{Guid.NewGuid()}", user = $"user-{Guid.NewGuid()}";
        string industry = (await _client.Post($"{Questions}/question", new { name = "Industry?", displayOrder = 1, tenantCode = tenant })).Body!["data"]!["id"]!.GetValue<string>();
        string size = (await _client.Post($"{Questions}/question", new { name = "Size?", displayOrder = 2, tenantCode = tenant })).Body!["data"]!["id"]!.GetValue<string>();

        // The first answer for this user creates one record.
        var (status, first) = await _client.Post($"{Questions}/answers", new { userId = user, answers = new[] { new { questionId = industry, answerValue = new[] { "Retail" } } } });
        Assert.Equal(200, status);
        Assert.Equal(1, first!["createdCount"]!.GetValue<int>());

        var (_, second) = await _client.Post($"{Questions}/answers", new
        {
            userId = user,
            rulesGenerated = true,
            answers = new[] { new { questionId = industry, answerValue = new[] { "Health" } }, new { questionId = size, answerValue = new[] { "10" } } }
        });
        // Industry is answered again alongside the new size answer. A createdCount of 1 means the
        // industry answer was replaced, not duplicated.
        Assert.Equal(1, second!["createdCount"]!.GetValue<int>());
        // Setting rulesGenerated marks every returned answer and gives each one a timestamp.
        Assert.All(second["answers"]!.AsArray(), a => Assert.True(a!["rulesGenerated"]!.GetValue<bool>() && a["rulesGeneratedAt"] != null));

        var (_, questionnaire) = await _client.Get($"{Questions}/questionnaire?userId={user}");
        // The questionnaire is not filtered by tenant here, so it is narrowed to this test's two
        // questions. Where keeps the server's order.
        JsonNode[] mine = questionnaire!["questions"]!.AsArray().Where(q => q!["id"]!.ToString() == industry || q!["id"]!.ToString() == size).ToArray()!;
        Assert.All(mine, q => Assert.True(q["isAnswered"]!.GetValue<bool>()));
        // Taking mine[0] as the industry question assumes the questionnaire lists displayOrder 1
        // before 2. The answer shows the replacing value, Health.
        Assert.Equal(["Health"], mine[0]["answer"]!["answerValue"]!.AsArray().Select(v => v!.GetValue<string>()));

        var (_, stranger) = await _client.Get($"{Questions}/questionnaire?userId=someone-else");
        // Answers are per user, so another user sees the same question unanswered.
        Assert.False(stranger!["questions"]!.AsArray().Single(q => q!["id"]!.ToString() == industry)!["isAnswered"]!.GetValue<bool>());

        // The questionnaire requires a userId and rejects a request without one.
        Assert.Equal(400, (await _client.Get($"{Questions}/questionnaire")).Status);
    }

    [Fact]
    public async Task TriggerHintsStoreARuleThatTheRuleApiFinds()
    {
        var (status, body) = await _client.Post($"{Questions}/hint-rules", new { bookmarkContext = "caller mentions a competitor", bookmarkName = "Competitor", colour = "orange", threshold = 0.6, notifiers = new[] { "Manager" }, isActive = true, captureLimit = 2 });
        Assert.Equal(200, status);
        // The hint response returns the id of the rule it stored.
        string id = body!["bookmarkId"]!.GetValue<string>();

        var (found, rule) = await _client.Get($"api/v1/bookmarkrule/{id}");
        Assert.Equal(200, found);
        JsonNode data = rule!["bookmarkRule"]!;
        // The hint's context becomes the rule's description, and the rule is flagged as
        // AI-generated.
        Assert.Equal(("Competitor", "caller mentions a competitor", "orange", 0.6, 2, true),
            (data["name"]!.GetValue<string>(), data["description"]!.GetValue<string>(), data["colour"]!.GetValue<string>(),
             data["threshold"]!.GetValue<double>(), data["captureLimit"]!.GetValue<int>(), data["isAiGenerated"]!.GetValue<bool>()));
        // The context is also stored as the rule's single match value.
        Assert.Equal(["caller mentions a competitor"], data["values"]!.AsArray().Select(v => v!.GetValue<string>()));
    }
}
