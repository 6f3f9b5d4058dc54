/*
 * One row of a bulk rule request: the same fields as a single rule create, plus RowNumber.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkRules;

[DataContract]
public class CreateBulkBookmarkRuleRequest
{
    [DataMember(Order = 1)]
    public string? Name { get; set; }

    [DataMember(Order = 2)]
    public string? Description { get; set; }

    /// <summary>
    /// Values, Notifiers and Actions start as empty lists here, whereas the single create request
    /// leaves them null; a sender may still set them to null.
    /// </summary>
    [DataMember(Order = 3)]
    public List<string>? Values { get; set; } = new();

    [DataMember(Order = 4)]
    public string? RuleType { get; set; }

    [DataMember(Order = 5)]
    public double? Threshold { get; set; }

    [DataMember(Order = 6)]
    public string? Channel { get; set; }

    [DataMember(Order = 7)]
    public string? BookmarkType { get; set; }

    [DataMember(Order = 8)]
    public List<string>? Notifiers { get; set; } = new();

    [DataMember(Order = 9)] public bool? IsActive { get; set; }

    [DataMember(Order = 10)] public string? Colour { get; set; }

    [DataMember(Order = 11)] public string? Icon { get; set; }

    [DataMember(Order = 12)] public bool? IsFavorite { get; set; }

    [DataMember(Order = 13)] public string? Visibility { get; set; }

    [DataMember(Order = 14)] public int? CaptureLimit { get; set; }

    [DataMember(Order = 15)] public List<string>? Actions { get; set; } = new();

    [DataMember(Order = 16)] public string? Content { get; set; }

    /// <summary>
    /// RowNumber is a plain int, so an unset row number reads as 0.
    /// </summary>
    [DataMember(Order = 17)] public int RowNumber { get; set; }
}
