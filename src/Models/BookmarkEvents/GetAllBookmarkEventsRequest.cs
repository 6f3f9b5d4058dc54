/*
 * Requests one page of bookmark events, optionally filtered by CallId.
 */
using System.Runtime.Serialization;
using CYVITIX.Service.Base.Models.Request;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkEvents;

[DataContract]
public class GetAllBookmarkEventsRequest
{
    public GetAllBookmarkEventsRequest(GrpcPagedRequest pagedData) => PagedData = pagedData;
    /// <summary>
    /// PagedData is forced to null with the null-forgiving operator, so it stays null until
    /// something assigns it.
    /// </summary>
    protected GetAllBookmarkEventsRequest()
    {
        PagedData = null!;
    }

    [DataMember(Order = 1)]
    public GrpcPagedRequest PagedData { get; set; }

    [DataMember(Order = 2)]
    public string? CallId { get; set; }
}
