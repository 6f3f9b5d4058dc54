/*
 * Carries one assignment of a rule group as returned to callers: an assignment type and id pair,
 * an integer priority and an optional display name.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkRuleGroups;

[DataContract]
public class BookmarkRuleGroupAssignmentData
{
    [DataMember(Order = 1)]
    public string AssignType { get; set; } = string.Empty;

    [DataMember(Order = 2)]
    public string AssignId { get; set; } = string.Empty;

    [DataMember(Order = 3)]
    public int Priority { get; set; }

    [DataMember(Order = 4)]
    public string? AssignName { get; set; }
}
