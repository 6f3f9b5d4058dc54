/*
 * Identifies the rule group to delete by its numeric id.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkRuleGroups;

[DataContract]
public class DeleteBookmarkRuleGroupRequest
{
    [DataMember(Order = 1)]
    public long Id { get; set; }
}
