/*
 * Query for listing rule groups: a required paging block plus optional filters on search text,
 * active state, assignment type and id, and a contained rule.
 */
using System.Runtime.Serialization;
using CYVITIX.Service.Base.Models.Request;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkRuleGroups;

[DataContract]
public class GetAllBookmarkRuleGroupsRequest
{
    /// <summary>
    /// The protected constructor leaves PagedData null; the public one makes callers supply paging.
    /// </summary>
    protected GetAllBookmarkRuleGroupsRequest()
    {
        PagedData = null;
    }

    public GetAllBookmarkRuleGroupsRequest(GrpcPagedRequest pagedData)
    {
        PagedData = pagedData;
    }

    [DataMember(Order = 1)]
    public GrpcPagedRequest PagedData { get; set; }

    [DataMember(Order = 2)]
    public string? SearchTerm { get; set; }

    [DataMember(Order = 3)]
    public bool? IsActive { get; set; }

    [DataMember(Order = 4)]
    public string? AssignType { get; set; }

    [DataMember(Order = 5)]
    public string? AssignId { get; set; }

    [DataMember(Order = 6)]
    public string? BookmarkRuleId { get; set; }
}
