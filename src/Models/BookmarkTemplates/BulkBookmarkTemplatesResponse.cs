/*
 * Outcome of bulk template creation: a success flag plus a list of error details.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkTemplates;

[DataContract]
public class BulkBookmarkTemplatesResponse : GrpcResponse
{
    public BulkBookmarkTemplatesResponse(bool isSuccess)
    {
        IsSuccess = isSuccess;
    }

    /// <summary>
    /// Field initializers run before this body, so ListOfErrors already exists and ends with one
    /// entry, while IsSuccess stays false; neither constructor sets Error.
    /// </summary>
    public BulkBookmarkTemplatesResponse(BulkBookmarkTemplateResponseData errorDetails)
    {
        ListOfErrors.Add(errorDetails);
    }

    protected BulkBookmarkTemplatesResponse()
    {
    }

    [DataMember(Order = 1)]
    [JsonIgnore]
    public override GrpcError Error { get; set; }

    [DataMember(Order = 2)]
    public bool IsSuccess { get; set; }

    [DataMember(Order = 3)]
    public List<BulkBookmarkTemplateResponseData> ListOfErrors { get; set; } = [];
}
