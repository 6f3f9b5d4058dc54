/*
 * Links one bookmark template into a checklist by id, with its position given by Order.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models;

[DataContract]
public class CheckListBookmarkData
{
    [DataMember(Order = 1)] public string? BookmarkTemplateId { get; set; }

    [DataMember(Order = 2)] public int Order { get; set; }
}
