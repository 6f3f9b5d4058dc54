/*
 * Compact display form of a bookmark: id, name, colour and icon. Only Id may be null, and the text
 * fields start empty.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models;

[DataContract]
public class BookmarkSummaryData
{
    [DataMember(Order = 1)] 
    public string? Id { get; set; }
    [DataMember(Order = 2)] 
    public string Name { get; set; } = string.Empty;
    [DataMember(Order = 3)] 
    public string Colour { get; set; } = string.Empty;
    [DataMember(Order = 4)] 
    public string Icon { get; set; } = string.Empty;
}
