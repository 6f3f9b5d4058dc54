/*
 * Carries the fields needed to create a checklist: a name, the optional owner id and type,
 * template references with positions, and an optional order index.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models.CheckListRequestResponse;

[DataContract]
public class AddCheckListRequest
{
    [DataMember(Order = 1)] public string Name { get; set; } = string.Empty;
    [DataMember(Order = 2)] public string? UsedById { get; set; }
    [DataMember(Order = 3)] public string? UsedByType { get; set; }
    [DataMember(Order = 4)] public List<CheckListBookmarkData>? Bookmarks { get; set; }
    [DataMember(Order = 5)] public int? OrderIndex { get; set; }
}
