/*
 * Describes the bookmarking service for discovery: a fixed name, a version read from the assembly,
 * an empty security key and default local addresses that can be set.
 */
using CYVITIX.Service.Base.Models.Discovery;

namespace CYVITIX.Bookmarking.Contract;

public class BookmarkingContract : IServiceContract
{
    public string ServiceName => "CYVITIX.Bookmarking";
    public string ServiceVersion { get; } = $"{typeof(BookmarkingContract).Assembly.GetName().Version}";
    public string SecurityKey { get; set; } = string.Empty;
    public string ServiceUrl { get; set; } = "https://localhost:5055";
    public string GatewayUrl { get; set; } = "https://localhost:5000";
}
