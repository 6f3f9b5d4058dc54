/*
 * Declares the gRPC contract for reading, updating and deleting bookmark event actions; it
 * contains no create operation.
 */
using System.ServiceModel;
using CYVITIX.Bookmarking.Contract.Models.BookmarkEventActions;
using ProtoBuf.Grpc;

namespace CYVITIX.Bookmarking.Contract.Services
{
    /// <summary>
    /// [ServiceContract] lets the code-first gRPC binding expose this interface as a service, so
    /// renaming it changes the name clients call.
    /// </summary>
    [ServiceContract]
    public interface IBookmarkEventActionService
    {
        [OperationContract]
        Task<GetBookmarkEventActionsResponse> GetBookmarkEventActionsAsync(GetBookmarkEventActionsRequest request, CallContext context = default);

        [OperationContract]
        Task<UpdateBookmarkEventActionResponse> UpdateBookmarkEventActionAsync(UpdateBookmarkEventActionRequest request, CallContext context = default);

        [OperationContract]
        Task<DeleteBookmarkEventActionResponse> DeleteBookmarkEventActionAsync(DeleteBookmarkEventActionRequest request, CallContext context = default);
    }
}
