/*
 * Returns a page of bookmark events with pagination, or an error.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkEvents;

[DataContract]
public class GetAllBookmarkEventsResponse : GrpcPagedListResponse<BookmarkEventData>
{
    public GetAllBookmarkEventsResponse(BookmarkEventData[] bookmarkEvents, PaginationData paginationData)
    {
        Data = bookmarkEvents;
        Pagination = paginationData;
    }

    /// <summary>
    /// The error path yields an empty array and a fresh PaginationData, so a failed call still
    /// exposes non-null collections.
    /// </summary>
    public GetAllBookmarkEventsResponse(GrpcError error)
    {
        Error = error;
        Data = [];
        Pagination = new PaginationData();
    }

    /// <summary>
    /// Unlike the error constructor, this one leaves Data and Pagination null behind the
    /// null-forgiving operator. Code reading such an instance must expect null until both are set.
    /// </summary>
    protected GetAllBookmarkEventsResponse()
    {
        Data = null!;
        Pagination = null!;
    }

    /// <summary>
    /// JsonIgnore keeps Error out of JSON output.
    /// </summary>
    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError? Error { get; set; }

    [DataMember(Order = 2)]
    public override BookmarkEventData[] Data { get; set; }

    [DataMember(Order = 3)]
    public override PaginationData Pagination { get; set; }
}
