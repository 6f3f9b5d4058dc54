/*
 * Describes a bookmark rule group as returned to callers, with its member rules in Items and the
 * targets it is assigned to in Assignments.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkRuleGroups;

[DataContract]
public class BookmarkRuleGroupData
{
    [DataMember(Order = 1)]
    public long Id { get; set; }

    [DataMember(Order = 2)]
    public string Name { get; set; } = string.Empty;

    [DataMember(Order = 3)]
    public bool IsActive { get; set; }

    [DataMember(Order = 4)]
    public int BookmarkCount { get; set; }

    /// <summary>
    /// Items and Assignments start as empty lists, so a group built without them reads as having
    /// none rather than null.
    /// </summary>
    [DataMember(Order = 5)]
    public List<BookmarkRuleGroupItemData> Items { get; set; } = new();

    [DataMember(Order = 6)]
    public List<BookmarkRuleGroupAssignmentData> Assignments { get; set; } = new();

    [DataMember(Order = 7)]
    public DateTime? CreatedDate { get; set; }

    [DataMember(Order = 8)]
    public DateTime? ModifiedDate { get; set; }

    [DataMember(Order = 9)]
    public string? CreatedBy { get; set; }
}
