/*
 * Asks for one page of bookmark event actions, optionally narrowed by action type, call id and
 * status.
 */
using System.Runtime.Serialization;
using CYVITIX.Service.Base.Models.Request;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkEventActions;

[DataContract]
public class GetBookmarkEventActionsRequest
{
    public GetBookmarkEventActionsRequest(GrpcPagedRequest pagedData) => PagedData = pagedData;
    /// <summary>
    /// The protected constructor fills PagedData with a new GrpcPagedRequest, so an instance built
    /// through it starts with a non-null page request.
    /// </summary>
    protected GetBookmarkEventActionsRequest()
    {
        PagedData = new GrpcPagedRequest();
    }

    [DataMember(Order = 1)]
    public GrpcPagedRequest PagedData { get; set; }

    [DataMember(Order = 2)]
    public string? ActionType { get; set; }

    [DataMember(Order = 3)]
    public string? CallId { get; set; }

    [DataMember(Order = 4)]
    public string? Status { get; set; }
}
