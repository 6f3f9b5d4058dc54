/*
 * Request contract naming a team and tenant, both defaulting to empty strings; TeamId is skipped
 * by System.Text.Json but still serialized as data member 1.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models.Bookmark;

[DataContract]
public class CleanTeamBookmarksCacheRequest
{
    [DataMember(Order = 1)]
    [JsonIgnore]
    public string TeamId { get; set; } = string.Empty;

    [DataMember(Order = 2)]
    public string TenantCode { get; set; } = string.Empty;
}
