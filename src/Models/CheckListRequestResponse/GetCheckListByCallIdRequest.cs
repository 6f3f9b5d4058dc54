/*
 * Request contract naming a call by CallId, which has no default and starts null.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models.CheckListRequestResponse;

[DataContract]
public class GetCheckListByCallIdRequest
{
    [DataMember(Order = 1)]
    public string CallId { get; set; }
}
