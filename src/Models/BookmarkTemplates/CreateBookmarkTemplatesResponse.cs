using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkTemplates;

[DataContract]
public class CreateBookmarkTemplatesResponse : GrpcResponse
{
    public CreateBookmarkTemplatesResponse(BookmarkTemplateData bookmarkTemplate)
    {
        BookmarkTemplate = bookmarkTemplate;
    }

    public CreateBookmarkTemplatesResponse(GrpcError error)
    {
        Error = error;
    }

    protected CreateBookmarkTemplatesResponse()
    {
    }

    [DataMember(Order = 1)]
    [JsonIgnore]
    public override GrpcError Error { get; set; }

    [DataMember(Order = 2)]
    public BookmarkTemplateData BookmarkTemplate { get; set; }
}
