/*
 * Sets the Status of the single action named by ActionId. Both values start as empty strings.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkEventActions;

[DataContract]
public class UpdateBookmarkEventActionRequest
{
    [DataMember(Order = 1)] public string ActionId { get; set; } = string.Empty;
    [DataMember(Order = 2)] public string Status { get; set; } = string.Empty;
}
