/*
 * Input for creating a rule group: a name, an optional active flag, the ids of the rules to
 * include and the assignments to add; both lists start empty rather than null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkRuleGroups;

[DataContract]
public class CreateBookmarkRuleGroupRequest
{
    [DataMember(Order = 1)]
    public string Name { get; set; } = string.Empty;

    [DataMember(Order = 2)]
    public bool? IsActive { get; set; }

    [DataMember(Order = 3)]
    public List<string> BookmarkRuleIds { get; set; } = new();

    [DataMember(Order = 4)]
    public List<BookmarkRuleGroupAssignmentInput> Assignments { get; set; } = new();
}
