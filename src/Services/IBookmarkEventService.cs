/*
 * Declares the code-first gRPC contract for creating, updating, deleting and fetching bookmark
 * events by id, plus listing all of them. Each operation takes one request object and an optional
 * CallContext, which defaults when the caller passes none.
 */
using System.ServiceModel;
using CYVITIX.Bookmarking.Contract.Models.BookmarkEvents;
using ProtoBuf.Grpc;

namespace CYVITIX.Bookmarking.Contract.Services
{
    [ServiceContract]
    public interface IBookmarkEventService
    {
        [OperationContract]
        Task<CreateBookmarkEventResponse> CreateBookmarkEventAsync(CreateBookmarkEventRequest request, CallContext context = default);

        [OperationContract]
        Task<UpdateBookmarkEventResponse> UpdateBookmarkEventAsync(UpdateBookmarkEventRequest request, CallContext context = default);

        [OperationContract]
        Task<DeleteBookmarkEventResponse> DeleteBookmarkEventAsync(DeleteBookmarkEventRequest request, CallContext context = default);

        /// <summary>
        /// Single lookup by id, as opposed to GetAllBookmarkEventsAsync, which returns a collection
        /// response.
        /// </summary>
        [OperationContract]
        Task<GetBookmarkEventByIdResponse> GetBookmarkEventByIdAsync(GetBookmarkEventByIdRequest request, CallContext context = default);

        [OperationContract]
        Task<GetAllBookmarkEventsResponse> GetAllBookmarkEventsAsync(GetAllBookmarkEventsRequest request, CallContext context = default);
    }
}
