/*
 * Requests a page of a tenant's checklists, with optional Offset and Limit, a search term and a
 * used-by type filter.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models.CheckListRequestResponse;

[DataContract]
public class GetCheckListByTenantCodeRequest
{
    [DataMember(Order = 1)] public int? Offset { get; set; }
    [DataMember(Order = 2)] public int? Limit { get; set; }
    [DataMember(Order = 3)] public string? TenantCode { get; set; }
    [DataMember(Order = 4)] public string? SearchTerm { get; set; }
    [DataMember(Order = 5)] public string? UsedByType { get; set; }
}
