/*
 * Describes a stored checklist: its name, what uses it, full bookmark templates, creator, tenant
 * and sort position.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models;

[DataContract]
public class CheckListData
{
    /// <summary>
    /// Defaults to a new GUID string per instance, so callers reading a stored checklist must set
    /// it.
    /// </summary>
    [DataMember(Order = 1)] public string Id { get; set; } = $"{Guid.NewGuid()}";
    [DataMember(Order = 2)] public string? Name { get; set; }
    [DataMember(Order = 3)] public string? UsedByType { get; set; }
    [DataMember(Order = 4)] public string? UsedById { get; set; }
    /// <summary>
    /// Holds full template data, unlike the request types, which carry only template ids with
    /// positions.
    /// </summary>
    [DataMember(Order = 5)] public List<BookmarkTemplateData> Bookmarks { get; set; } = [];
    [DataMember(Order = 6)] public string? CreatedBy { get; set; }
    [DataMember(Order = 7)] public DateTime? CreatedDate { get; set; }
    [DataMember(Order = 8)] public string? TenantCode { get; set; }
    [DataMember(Order = 9)] public int OrderIndex { get; set; }
    [DataMember(Order = 10)] public string? UsedByName { get; set; }
}
