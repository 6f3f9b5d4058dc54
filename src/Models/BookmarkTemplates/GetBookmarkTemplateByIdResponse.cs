/*
 * Reply to a lookup by id, holding either the template data or an error, one per public
 * constructor.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkTemplates;

[DataContract]
public class GetBookmarkTemplateByIdResponse : GrpcResponse
{
    public GetBookmarkTemplateByIdResponse(BookmarkTemplateData bookmarkTemplate)
    {
        BookmarkTemplate = bookmarkTemplate;
    }

    public GetBookmarkTemplateByIdResponse(GrpcError error)
    {
        Error = error;
    }

    /// <summary>
    /// Not public; it leaves Error and the template unset.
    /// </summary>
    protected GetBookmarkTemplateByIdResponse()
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
