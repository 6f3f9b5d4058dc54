/*
 * Identifies the checklist to delete by its id, empty by default.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models.CheckListRequestResponse;

[DataContract]
public class DeleteCheckListRequest
{
    [DataMember(Order = 1)] public string Id { get; set; } = string.Empty;
}
