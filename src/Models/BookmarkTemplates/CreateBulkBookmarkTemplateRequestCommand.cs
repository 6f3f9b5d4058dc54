/*
 * Wraps the list of rows for a bulk template request; the list has no initializer, so it stays
 * null unless given.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkTemplates;

[DataContract]
public class CreateBulkBookmarkTemplateRequestCommand
{
    [DataMember(Order = 1)]
    public List<CreateBulkBookmarkTemplateRequest>? bookmarkTemplates { get; set; }

}
