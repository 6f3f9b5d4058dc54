/*
 * Looks up checklists by the id and type of whatever uses them; both may be null.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models.CheckListRequestResponse;

[DataContract]
public class GetCheckListByAssigneeIdRequest
{
    [DataMember(Order = 1)] public string? UsedById { get; set; }

    [DataMember(Order = 2)] public string? UsedByType { get; set; }
}
