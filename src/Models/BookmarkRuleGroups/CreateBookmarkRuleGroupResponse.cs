/*
 * Response to group creation that holds either the created group or an error, chosen by which
 * public constructor runs; the protected parameterless one leaves both null.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkRuleGroups;

[DataContract]
public class CreateBookmarkRuleGroupResponse : Service.Base.Models.Responses.GrpcResponse
{
    protected CreateBookmarkRuleGroupResponse()
    {
    }

    public CreateBookmarkRuleGroupResponse(BookmarkRuleGroupData bookmarkRuleGroup)
    {
        BookmarkRuleGroup = bookmarkRuleGroup;
    }

    public CreateBookmarkRuleGroupResponse(Service.Base.Models.GrpcError error)
    {
        Error = error;
    }

    /// <summary>
    /// JsonIgnore keeps Error out of JSON, while DataMember still includes it in contract
    /// serialization.
    /// </summary>
    [DataMember(Order = 1)]
    [JsonIgnore]
    public override Service.Base.Models.GrpcError? Error { get; set; }

    [DataMember(Order = 2)]
    public BookmarkRuleGroupData? BookmarkRuleGroup { get; set; }
}
