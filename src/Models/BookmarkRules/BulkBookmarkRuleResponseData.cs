/*
 * Describes one problem reported for a bulk rule request: an optional error text, a description, a
 * row number and an optional column name.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkRules;

[DataContract]
public class BulkBookmarkRuleResponseData
{
    [DataMember(Order = 1)]
    public string? Error { get; set; }

    [DataMember(Order = 2)]
    public string Description { get; set; } = string.Empty;

    [DataMember(Order = 3)]
    public int Row { get; set; }

    [DataMember(Order = 4)]
    public string? Column { get; set; }
}
