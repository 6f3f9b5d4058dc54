/*
 * Returns one page of actions with its pagination data, or an error. The overrides pin Error, Data
 * and Pagination to orders 1 to 3.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkEventActions;

[DataContract]
public class GetBookmarkEventActionsResponse : GrpcPagedListResponse<BookmarkEventActionData>
{
    public GetBookmarkEventActionsResponse(BookmarkEventActionData[] data, PaginationData paginationData)
    {
        Data = data;
        Pagination = paginationData;
    }

    /// <summary>
    /// On error, Data becomes an empty array and Pagination a fresh PaginationData, so readers can
    /// enumerate the result without a null check.
    /// </summary>
    public GetBookmarkEventActionsResponse(GrpcError error)
    {
        Error = error;
        Data = Array.Empty<BookmarkEventActionData>();
        Pagination = new PaginationData();
    }

    /// <summary>
    /// The protected constructor uses the same empty defaults as the error path, so neither
    /// collection member starts null.
    /// </summary>
    protected GetBookmarkEventActionsResponse()
    {
        Data = Array.Empty<BookmarkEventActionData>();
        Pagination = new PaginationData();
    }

    /// <summary>
    /// JsonIgnore keeps Error out of JSON output but not out of the data contract.
    /// </summary>
    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError? Error { get; set; }

    [DataMember(Order = 2)]
    public override BookmarkEventActionData[] Data { get; set; }

    [DataMember(Order = 3)]
    public override PaginationData Pagination { get; set; }
}
