/*
 * Describes one rule inside a group: the rule's string id and its priority within the group, plus
 * optional copies of the rule's display and behaviour fields.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkRuleGroups;

[DataContract]
public class BookmarkRuleGroupItemData
{
    [DataMember(Order = 1)]
    public string BookmarkRuleId { get; set; } = string.Empty;

    [DataMember(Order = 2)]
    public int Priority { get; set; }

    [DataMember(Order = 3)]
    public string? Name { get; set; }

    [DataMember(Order = 4)]
    public string? Description { get; set; }

    [DataMember(Order = 5)]
    public string? Colour { get; set; }

    [DataMember(Order = 6)]
    public string? Icon { get; set; }

    [DataMember(Order = 7)]
    public string? BookmarkType { get; set; }

    /// <summary>
    /// IsActive is nullable here, while SignalToAgent and AlertManager are plain bools that read
    /// false when unset.
    /// </summary>
    [DataMember(Order = 8)]
    public bool? IsActive { get; set; }

    [DataMember(Order = 9)]
    public bool SignalToAgent { get; set; }

    [DataMember(Order = 10)]
    public bool AlertManager { get; set; }

    [DataMember(Order = 11)]
    public List<string>? Notifiers { get; set; }
}
