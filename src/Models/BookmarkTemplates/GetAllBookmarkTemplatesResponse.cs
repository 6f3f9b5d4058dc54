/*
 * One page of bookmark templates with its pagination data, or an error; Data and Pagination
 * override the paged base type so that they get their own field numbers here.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkTemplates;

[DataContract]
public class GetAllBookmarkTemplatesResponse : GrpcPagedListResponse<BookmarkTemplateData>
{
    public GetAllBookmarkTemplatesResponse(BookmarkTemplateData[] bookmarkTemplates, PaginationData paginationData)
    {
        Data = bookmarkTemplates;
        Pagination = paginationData;
    }

    /// <summary>
    /// The error form still sets an empty array and fresh pagination data, so callers can read both
    /// without null checks.
    /// </summary>
    public GetAllBookmarkTemplatesResponse(GrpcError error)
    {
        Error = error;
        Data = [];
        Pagination = new PaginationData();
    }

    protected GetAllBookmarkTemplatesResponse()
    {
        Data = [];
        Pagination = new PaginationData();
    }

    [DataMember(Order = 1)]
    [JsonIgnore]
    public override GrpcError Error { get; set; }

    [DataMember(Order = 2)]
    public override BookmarkTemplateData[] Data { get; set; }

    [DataMember(Order = 3)]
    public override PaginationData Pagination { get; set; }
}
