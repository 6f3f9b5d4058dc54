/*
 * Names by Id the template to delete; the Id starts empty, never null.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkTemplates;

[DataContract]
public class DeleteBookmarkTemplatesRequest
{
    [DataMember(Order = 1)]
    public string Id { get; set; } = string.Empty;
}
