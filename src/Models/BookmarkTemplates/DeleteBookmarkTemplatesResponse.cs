/*
 * Reply to a template deletion: either a flag saying whether it was deleted or an error, each set
 * by its own public constructor.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkTemplates;

[DataContract]
public class DeleteBookmarkTemplatesResponse : GrpcResponse
{
    public DeleteBookmarkTemplatesResponse(bool isDeleted)
    {
        IsDeleted = isDeleted;
    }

    public DeleteBookmarkTemplatesResponse(GrpcError error)
    {
        Error = error;
    }

    /// <summary>
    /// Not public; it leaves IsDeleted false and Error unset.
    /// </summary>
    protected DeleteBookmarkTemplatesResponse()
    {
    }

    [DataMember(Order = 1)]
    [JsonIgnore]
    public override GrpcError Error { get; set; }

    [DataMember(Order = 2)]
    public bool IsDeleted { get; set; }
}
