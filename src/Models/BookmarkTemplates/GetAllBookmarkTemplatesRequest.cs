/*
 * Query for a page of templates, with paging data and filters on search text, archived state,
 * template kind, favourites and team.
 */
using System.Runtime.Serialization;
using CYVITIX.Service.Base.Models.Request;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkTemplates;

[DataContract]
public class GetAllBookmarkTemplatesRequest
{
    public GetAllBookmarkTemplatesRequest(GrpcPagedRequest pagedData)
    {
        PagedData = pagedData;
    }

    /// <summary>
    /// Starts with PagedData null; only the public constructor or a later assignment supplies it.
    /// </summary>
    protected GetAllBookmarkTemplatesRequest()
    {
        PagedData = null;
    }

    [DataMember(Order = 1)]
    public GrpcPagedRequest PagedData { get; set; }

    [DataMember(Order = 2)]
    public string SearchTerm { get; set; } = string.Empty;

    /// <summary>
    /// OnlyArchived starts false, while OnlyFavorites and BookmarkType start null.
    /// </summary>
    [DataMember(Order = 3)]
    public bool? OnlyArchived { get; set; } = false;

    [DataMember(Order = 4)]
    public string? BookmarkType { get; set; }

    [DataMember(Order = 5)]
    public bool? OnlyFavorites { get; set; }

    [DataMember(Order = 6)]
    public string TeamId { get; set; } = string.Empty;

    [DataMember(Order = 7)]
    public bool ExcludeAssignedToTeam { get; set; }
}
