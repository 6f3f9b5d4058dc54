/*
 * Drives bookmark rules through the gateway over HTTP with the fixture's signed-in client. The
 * tests cover a full create, read, update, list and delete round trip, the list filters and
 * paging, and CSV batch upload as a multipart form. They also check two failure paths. One builds
 * its own gateway whose discovery address is empty; the other uses a client without the sign-in
 * headers.
 */
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json.Nodes;

namespace CYVITIX.Bookmarking.Contract.Tests;

/// <summary>Jobs 1 and 2 through HTTP, the gateway, gRPC and the stand-in server; discovery and sign-in.</summary>
[Collection(nameof(GatewayFixture))]
public class BookmarkRuleTests(GatewayFixture fixture)
{
    /// <summary>
    /// Base route for every rule call; the batch upload appends /batch.
    /// </summary>
    private const string Rules = "api/v1/bookmarkrule";
    private readonly HttpClient _client = fixture.Client;

    [Fact]
    public async Task RuleIsCreatedReadUpdatedListedAndDeleted()
    {
        // The rule is inactive and a favourite, so the list query below, which asks for only
        // inactive favourites, still finds it.
        var (status, created) = await _client.Post(Rules, new { name = "Refund request", description = "caller asks for money back", values = new[] { "refund" }, ruleType = "keyword", isActive = false, isFavorite = true });
        Assert.Equal(200, status);
        string id = created!["bookmarkRule"]!["id"]!.GetValue<string>();

        var (_, read) = await _client.Get($"{Rules}/{id}");
        Assert.Equal("Refund request", read!["bookmarkRule"]!["name"]!.GetValue<string>());

        // The body carries only a description, and the answer keeps the earlier name, so fields
        // left out of an update stay as they were.
        var (updateStatus, updated) = await _client.Put($"{Rules}/{id}", new { description = "wants a REFUND-ABLE order" });
        Assert.Equal(200, updateStatus);
        Assert.Equal(("Refund request", "wants a REFUND-ABLE order"), (updated!["bookmarkRule"]!["name"]!.GetValue<string>(), updated["bookmarkRule"]!["description"]!.GetValue<string>()));
        Assert.NotNull(updated["bookmarkRule"]!["modifiedDate"]);

        // "refund-able" matches only the upper-case "REFUND-ABLE" in the description, so the
        // search ignores case. The limit of 5 is echoed back in pagination.
        var (_, listed) = await _client.Get($"{Rules}?searchTerm=refund-able&onlyInactive=true&ruleType=keyword&onlyFavorites=true&limit=5");
        Assert.Equal(id, Assert.Single(listed!["data"]!.AsArray())!["id"]!.GetValue<string>());
        Assert.Equal((1, 5), (listed["pagination"]!["count"]!.GetValue<int>(), listed["pagination"]!["limit"]!.GetValue<int>()));

        Assert.Equal(200, (await _client.Delete($"{Rules}/{id}")).Status);
        var (missing, error) = await _client.Get($"{Rules}/{id}");
        Assert.Equal(404, missing);
        Assert.Equal("NotFound", error!["code"]!.GetValue<string>());
    }

    [Fact]
    public async Task ListFiltersRulesByTypeActivityAndFavourite()
    {
        // A GUID rule type keeps this test's rules apart from those of other tests on the shared
        // server.
        string type = $"type-{Guid.NewGuid()}";
        await _client.Post(Rules, new { name = "Active", ruleType = type, isActive = true });
        await _client.Post(Rules, new { name = "Idle favourite", ruleType = type, isActive = false, isFavorite = true });
        await _client.Post(Rules, new { name = "Idle", ruleType = type, isActive = false });

        // Answers the names of this type's rules, with extra query text appended after the type
        // filter.
        async Task<string[]> Names(string query) =>
            (await _client.Get($"{Rules}?ruleType={type}{query}")).Body!["data"]!.AsArray().Select(r => r!["name"]!.GetValue<string>()).ToArray();

        // Rules come back in creation order.
        Assert.Equal(["Active", "Idle favourite", "Idle"], await Names(""));
        Assert.Equal(["Idle favourite", "Idle"], await Names("&onlyInactive=true"));
        Assert.Equal(["Idle favourite"], await Names("&onlyInactive=true&onlyFavorites=true"));
        // offset 1 with limit 1 skips "Active" and returns the second rule.
        Assert.Equal(["Idle favourite"], await Names("&offset=1&limit=1"));
    }

    /// <summary>
    /// Sends the text as a text/csv file part named bookmarkRules (file name rules.csv) to the
    /// batch route and reads the status and JSON answer.
    /// </summary>
    private Task<(int Status, JsonNode? Body)> Upload(string csv)
    {
        var content = new MultipartFormDataContent();
        var file = new ByteArrayContent(Encoding.UTF8.GetBytes(csv));
        file.Headers.ContentType = new MediaTypeHeaderValue("text/csv");
        content.Add(file, "bookmarkRules", "rules.csv");
        return _client.PostAsync($"{Rules}/batch", content).Answer();
    }

    [Fact]
    public async Task CsvUploadStoresGoodRowsAndAnswers400ForBadOnes()
    {
        string type = $"bulk-{Guid.NewGuid()}";
        // Each upload row below gives sixteen cells in this column order, ending with a newline.
        const string header = "name,description,values,ruleType,threshold,channel,bookmarkType,notifiers,isActive,colour,icon,isFavorite,visibility,captureLimit,actions,content\n";

        // The quoted cells keep their commas: "cancel,quit" becomes the two values checked below.
        // The second row leaves every cell after ruleType empty.
        var (status, body) = await Upload(header + $"Cancel,\"wants out, now\",\"cancel,quit\",{type},0.9,,,,true,,,,,,,\nUpgrade,,upgrade,{type},,,,,,,,,,,,\n");
        Assert.Equal(200, status);
        Assert.True(body!["isSuccess"]!.GetValue<bool>());
        var listed = (await _client.Get($"{Rules}?ruleType={type}")).Body!["data"]!.AsArray();
        Assert.Equal(["Cancel", "Upgrade"], listed.Select(r => r!["name"]!.GetValue<string>()));
        Assert.Equal(["cancel", "quit"], listed[0]!["values"]!.AsArray().Select(v => v!.GetValue<string>()));

        // "maybe" in the isActive column gives a 400 with one error on row 2, counting the header
        // as row 1.
        var (badStatus, bad) = await Upload(header + $"Broken,,x,{type},,,,,maybe,,,,,,,\n");
        Assert.Equal(400, badStatus);
        var error = Assert.Single(bad!["listOfErrors"]!.AsArray());
        Assert.Equal((2, "isActive"), (error!["row"]!.GetValue<int>(), error["column"]!.GetValue<string>()));

        Assert.Equal(400, (await Upload("")).Status);

        // The second data row has no name, so the error is on row 3, column name. The count of 2
        // afterwards shows that neither this upload's "Named" row nor the earlier "Broken" row was
        // stored.
        var (namelessStatus, nameless) = await Upload(header + $"Named,,x,{type},,,,,,,,,,,,\n,,y,{type},,,,,,,,,,,,\n");
        Assert.Equal(400, namelessStatus);
        var serverError = Assert.Single(nameless!["listOfErrors"]!.AsArray());
        Assert.Equal((3, "name"), (serverError!["row"]!.GetValue<int>(), serverError["column"]!.GetValue<string>()));
        Assert.Equal(2, (await _client.Get($"{Rules}?ruleType={type}")).Body!["data"]!.AsArray().Count);
    }

    [Fact]
    public async Task WithoutADiscoveryAddressEveryControllerAnswers503()
    {
        // An empty discovery address leaves the gateway with nowhere to send calls; await using
        // disposes this extra gateway when the test ends.
        await using var gateway = await GatewayFixture.StartGatewayAsync("");
        using HttpClient client = GatewayFixture.SignedInClient(gateway);

        // Routes of three different controllers all answer 503.
        Assert.Equal(503, (await client.Get(Rules)).Status);
        Assert.Equal(503, (await client.Get("api/v2/CheckList/User/user-1/all")).Status);
        Assert.Equal(503, (await client.Post("api/v1/bookmark-question/question", new { name = "q" })).Status);
    }

    [Fact]
    public async Task WithoutSignInTheGatewayAnswers401()
    {
        // Same base address as the fixture's client but without the user and tenant headers.
        using var anonymous = new HttpClient { BaseAddress = _client.BaseAddress };

        Assert.Equal(401, (await anonymous.Get(Rules)).Status);
    }
}
