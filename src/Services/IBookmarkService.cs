/*
 * Declares the code-first gRPC contract for bookmarks. It covers processing a bookmark, updating,
 * deleting and favouriting bookmarks, clearing a team's in-memory bookmark cache and returning
 * triggered bookmarks. Every operation takes one request plus an optional CallContext.
 */
using System.ServiceModel;
using ProtoBuf.Grpc;
using CYVITIX.Bookmarking.Contract.Models.Bookmark;

namespace CYVITIX.Bookmarking.Contract.Services;

[ServiceContract(Name = "IBookmarkService")]
public interface IBookmarkService
{
    [OperationContract]
    Task<ProcessBookmarkResponse> ProcessBookmarkAsync(
        ProcessBookmarkRequest request,
        CallContext context = default);

    /// <summary>
    /// This operation returns ProcessBookmarkResponse, the same message as ProcessBookmarkAsync, so
    /// callers can handle both results the same way.
    /// </summary>
    [OperationContract]
    Task<ProcessBookmarkResponse> ProcessLatestBookmarkAsync(
        ProcessLatestBookmarkRequest request,
        CallContext context = default);

    [OperationContract]
    Task<UpdateBookmarkResponse> UpdateBookmarkAsync(
        UpdateBookmarkRequest toActionRequest,
        CallContext context = default);

    [OperationContract]
    Task<DeleteBookmarkResponse> DeleteBookmarkAsync(
        DeleteBookmarkRequest request,
        CallContext context = default);
    
    /// <summary>
    /// Favouriting answers with UpdateBookmarkResponse, the same message that UpdateBookmarkAsync
    /// returns.
    /// </summary>
    [OperationContract]
    Task<UpdateBookmarkResponse> FavouriteBookmarkAsync(
        FavouriteBookmarkRequest request,
        CallContext context = default);
    
    [OperationContract]
    Task<CleanTeamBookmarksCacheResponse> CleanTeamBookmarksInMemoryCache(
        CleanTeamBookmarksCacheRequest request,
        CallContext context = default);

    /// <summary>
    /// Method to return the triggered bookmarks as per bookmark context
    /// </summary>
    [OperationContract]
    Task<GetTriggeredBookmarksResponse> GetTriggeredBookmarksAsync(
        GetTriggeredBookmarksRequest request,
        CallContext context = default);
}
