/*
 * Carries one assignment sent in with a group request; unlike the returned form, Priority is
 * nullable, so callers may leave it out.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkRuleGroups;

[DataContract]
public class BookmarkRuleGroupAssignmentInput
{
    [DataMember(Order = 1)]
    public string AssignType { get; set; } = string.Empty;

    [DataMember(Order = 2)]
    public string AssignId { get; set; } = string.Empty;

    [DataMember(Order = 3)]
    public int? Priority { get; set; }
}
