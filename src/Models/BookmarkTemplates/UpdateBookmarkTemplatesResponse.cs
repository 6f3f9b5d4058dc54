/*
 * Reply to a template update, carrying either the updated template data or an error, one per
 * public constructor.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkTemplates;

[DataContract]
public class UpdateBookmarkTemplatesResponse : GrpcResponse
{
    public UpdateBookmarkTemplatesResponse(BookmarkTemplateData bookmarkTemplate)
    {
        BookmarkTemplate = bookmarkTemplate;
    }

    public UpdateBookmarkTemplatesResponse(GrpcError error)
    {
        Error = error;
    }

    /// <summary>
    /// Not public; it leaves both members unset.
    /// </summary>
    protected UpdateBookmarkTemplatesResponse()
    {
    }

    [DataMember(Order = 1)]
    [JsonIgnore]
    public override GrpcError Error { get; set; }

    /// <summary>
    /// Has no setter, so only the template-data constructor assigns it.
    /// </summary>
    [DataMember(Order = 2)]
    public BookmarkTemplateData BookmarkTemplate { get; }
}
