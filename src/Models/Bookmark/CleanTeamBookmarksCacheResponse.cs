/*
 * Response contract for the team cache clean call: the parameterless constructor marks success,
 * while the error constructor sets only Error.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Bookmarking.Contract.Models.Bookmark;

[DataContract]
public class CleanTeamBookmarksCacheResponse : GrpcResponse
{
    public CleanTeamBookmarksCacheResponse()
    {
        Success = true;
    }

    /// <summary>
    /// Success stays null here, not false.
    /// </summary>
    public CleanTeamBookmarksCacheResponse(GrpcError error)
    {
        Error = error;
    }

    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError Error { get; set; }

    [DataMember(Order = 2)]
    public bool? Success { get; set; }
}
