/*
 * Holds update fields plus the checklist Id; the used-by fields are named AssigneeId and
 * AssigneeType here, and each field number after Id sits one higher than in
 * UpdateCheckListRequest.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models.CheckListRequestResponse;

[DataContract]
public class UpdateCheckListRequestCommand
{
    [DataMember(Order = 1)] public string Id { get; set; } = string.Empty;
    [DataMember(Order = 2)] public string Name { get; set; } = string.Empty;
    [DataMember(Order = 3)] public string? AssigneeId { get; set; }
    [DataMember(Order = 4)] public string? AssigneeType { get; set; }
    [DataMember(Order = 5)] public List<CheckListBookmarkData>? Bookmarks { get; set; }
    [DataMember(Order = 6)] public int? OrderIndex { get; set; }
}
