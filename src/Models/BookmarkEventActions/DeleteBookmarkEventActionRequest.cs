/*
 * Names the one action to delete by ActionId, which starts as an empty string.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkEventActions;

[DataContract]
public class DeleteBookmarkEventActionRequest
{
    [DataMember(Order = 1)] public string ActionId { get; set; } = string.Empty;
}
