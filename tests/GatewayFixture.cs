using System.Net.Http.Json;
using System.Text.Json.Nodes;
using CYVITIX.Bookmarking.Gateway.Example;
using CYVITIX.Bookmarking.Stub;
using Microsoft.AspNetCore.Builder;

namespace CYVITIX.Bookmarking.Contract.Tests;

/// <summary>
/// The programs as they join: the bookmarking server stand-in on a free loopback port, and the
/// gateway example whose discovery address points at it, driven over HTTP by a signed-in client.
/// </summary>
public sealed class GatewayFixture : IAsyncLifetime
{
    public const string UserId = "user-1", TenantCode = "tenant-1";
    private static readonly string[] Quiet = ["--Logging:LogLevel:Default=Warning"];

    private WebApplication _server = null!;

    public WebApplication Gateway { get; private set; } = null!;

    public HttpClient Client { get; private set; } = null!;

    public async Task InitializeAsync()
    {
        _server = BookmarkingServer.Create([.. Quiet, "--Port=0"]);
        await _server.StartAsync();
        Gateway = await StartGatewayAsync(_server.Urls.Single());
        Client = SignedInClient(Gateway);
    }

    public static async Task<WebApplication> StartGatewayAsync(string discoveryAddress)
    {
        WebApplication gateway = GatewayExample.Create([.. Quiet, "--urls=http://127.0.0.1:0", $"--Discovery:CYVITIX.Bookmarking={discoveryAddress}"]);
        await gateway.StartAsync();
        return gateway;
    }

    public static HttpClient SignedInClient(WebApplication gateway)
    {
        var client = new HttpClient { BaseAddress = new Uri(gateway.Urls.Single()) };
        client.DefaultRequestHeaders.Add("X-User-Id", UserId);
        client.DefaultRequestHeaders.Add("X-Tenant-Code", TenantCode);
        return client;
    }

    public async Task DisposeAsync()
    {
        Client.Dispose();
        await Gateway.DisposeAsync();
        await _server.DisposeAsync();
    }
}

[CollectionDefinition(nameof(GatewayFixture))]
public class GatewayCollection : ICollectionFixture<GatewayFixture>;

/// <summary>HTTP calls that read the answer's status and JSON body.</summary>
public static class Http
{
    public static async Task<(int Status, JsonNode? Body)> Answer(this Task<HttpResponseMessage> call)
    {
        using HttpResponseMessage response = await call;
        string text = await response.Content.ReadAsStringAsync();
        return ((int)response.StatusCode, text.Length == 0 ? null : JsonNode.Parse(text));
    }

    public static Task<(int Status, JsonNode? Body)> Get(this HttpClient client, string url) => client.GetAsync(url).Answer();

    public static Task<(int Status, JsonNode? Body)> Post(this HttpClient client, string url, object body) => client.PostAsJsonAsync(url, body).Answer();

    public static Task<(int Status, JsonNode? Body)> Put(this HttpClient client, string url, object body) => client.PutAsJsonAsync(url, body).Answer();

    public static Task<(int Status, JsonNode? Body)> Delete(this HttpClient client, string url) => client.DeleteAsync(url).Answer();

    /// <summary>Creates a bookmark rule through the gateway and answers its id.</summary>
    public static async Task<string> CreateRule(this HttpClient client, object rule) =>
        (await client.Post("api/v1/bookmarkrule", rule)).Body!["bookmarkRule"]!["id"]!.GetValue<string>();

    /// <summary>The items of a JSON array as text, or one property of each.</summary>
    public static string[] Strings(JsonNode? array, string? property = null) =>
        array!.AsArray().Select(n => (property == null ? n : n![property])!.ToString()).ToArray();
}
