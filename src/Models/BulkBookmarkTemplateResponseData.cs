/*
 * Describes one problem found during a bulk bookmark template import, located by row and optional
 * column.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models;

[DataContract]
public class BulkBookmarkTemplateResponseData
{
    /// <summary>
    /// Field numbers come from Order, so Error goes out first.
    /// </summary>
    [DataMember(Order = 2)] public string Description { get; set; } = string.Empty;
    [DataMember(Order = 1)] public string? Error { get; set; }
    [DataMember(Order = 3)] public int Row { get; set; }
    [DataMember(Order = 4)] public string? Column { get; set; }
}
