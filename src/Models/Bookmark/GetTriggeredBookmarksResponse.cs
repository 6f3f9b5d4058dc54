/*
 * Response contract for a triggered-bookmark lookup, derived from the shared gRPC response base.
 * Its constructors give either a page of results with pagination or an error. The error path still
 * fills the results and pagination with empty values, so readers get an empty page instead of
 * nulls.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;
namespace CYVITIX.Bookmarking.Contract.Models.Bookmark;

[DataContract]
public class GetTriggeredBookmarksResponse : GrpcResponse
{
    public GetTriggeredBookmarksResponse()
    {
        TriggeredBookmarks = Array.Empty<TriggeredBookmarkActivityData>();
        Pagination = new Pagination();
    }

    public GetTriggeredBookmarksResponse(TriggeredBookmarkActivityData[] triggeredBookmarks, Pagination pagination)
    {
        TriggeredBookmarks = triggeredBookmarks;
        Pagination = pagination;
    }

    /// <summary>
    /// Builds a failure response: the error is set, and the empty array and default pagination keep
    /// both result members non-null.
    /// </summary>
    public GetTriggeredBookmarksResponse(GrpcError error)
    {
        Error = error;
        TriggeredBookmarks = Array.Empty<TriggeredBookmarkActivityData>();
        Pagination = new Pagination();
    }

    /// <summary>
    /// JsonIgnore leaves the error out of JSON output, while DataMember order 1 keeps it in
    /// data-contract serialization.
    /// </summary>
    [JsonIgnore] [DataMember(Order = 1)] public override GrpcError? Error { get; set; }

    [DataMember(Order = 2)] public TriggeredBookmarkActivityData[] TriggeredBookmarks { get; set; }

    [DataMember(Order = 3)] public Pagination Pagination { get; set; }
}
