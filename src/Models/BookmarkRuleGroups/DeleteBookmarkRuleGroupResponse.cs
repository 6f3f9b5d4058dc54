/*
 * Response to a group delete: IsDeleted holds the outcome, or Error holds a failure; the error
 * constructor leaves IsDeleted false.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkRuleGroups;

[DataContract]
public class DeleteBookmarkRuleGroupResponse : Service.Base.Models.Responses.GrpcResponse
{
    protected DeleteBookmarkRuleGroupResponse()
    {
    }

    public DeleteBookmarkRuleGroupResponse(bool isDeleted)
    {
        IsDeleted = isDeleted;
    }

    public DeleteBookmarkRuleGroupResponse(Service.Base.Models.GrpcError error)
    {
        Error = error;
    }

    /// <summary>
    /// Error is excluded from JSON by JsonIgnore but stays contract member 1.
    /// </summary>
    [DataMember(Order = 1)]
    [JsonIgnore]
    public override Service.Base.Models.GrpcError? Error { get; set; }

    [DataMember(Order = 2)]
    public bool IsDeleted { get; set; }
}
