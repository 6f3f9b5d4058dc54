/*
 * Returns either the updated action or an error. Each constructor sets at most one of the two
 * members.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkEventActions;

[DataContract]
public class UpdateBookmarkEventActionResponse : GrpcResponse
{
    /// <summary>
    /// This parameterless constructor is public, unlike those of the sibling responses, and leaves
    /// both Error and Data null.
    /// </summary>
    public UpdateBookmarkEventActionResponse() { }
    public UpdateBookmarkEventActionResponse(GrpcError error) => Error = error;
    public UpdateBookmarkEventActionResponse(BookmarkEventActionData data) => Data = data;

    /// <summary>
    /// JsonIgnore hides Error from JSON while order 1 keeps it in the data contract.
    /// </summary>
    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError? Error { get; set; }

    [DataMember(Order = 2)]
    public BookmarkEventActionData? Data { get; set; }
}
