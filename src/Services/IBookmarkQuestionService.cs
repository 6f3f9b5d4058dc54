/*
 * Declares the gRPC contract for bookmark creation questions. It covers managing the questions
 * themselves, saving answers in bulk, reading questions with or without answers, fetching trigger
 * hints and saving generated bookmarks. Each method is a single awaited call that takes one
 * request and an optional CallContext.
 */
using System.ServiceModel;
using CYVITIX.Bookmarking.Contract.Models.BookmarkQuestion;
using ProtoBuf.Grpc;

namespace CYVITIX.Bookmarking.Contract.Services
{
    [ServiceContract]
    public interface IBookmarkQuestionService
    {
        [OperationContract]
        Task<CreateBookmarkCreationQuestionResponse> CreateBookmarkCreationQuestionAsync(CreateBookmarkCreationQuestionRequest request, CallContext context = default);

        /// <summary>
        /// Update returns the same response type as create, so callers read both results in the
        /// same way.
        /// </summary>
        [OperationContract]
        Task<CreateBookmarkCreationQuestionResponse> UpdateBookmarkCreationQuestionAsync(UpdateBookmarkCreationQuestionRequest request, CallContext context = default);

        [OperationContract]
        Task<DeleteBookmarkCreationQuestionResponse> DeleteBookmarkCreationQuestionAsync(DeleteBookmarkCreationQuestionRequest request, CallContext context = default);

        /// <summary>
        /// Carries many answers in one request object instead of one call per answer.
        /// </summary>
        [OperationContract]
        Task<CreateBulkBookmarkCreationAnswersResponse> CreateBulkBookmarkCreationAnswersAsync(CreateBulkBookmarkCreationAnswersRequest request, CallContext context = default);

        [OperationContract]
        Task<GetBookmarkCreationQuestionsResponse> GetBookmarkCreationQuestionsAsync(GetBookmarkCreationQuestionsRequest request, CallContext context = default);

        [OperationContract]
        Task<GetQuestionsWithAnswersResponse> GetQuestionsWithAnswersAsync(GetQuestionsWithAnswersRequest request, CallContext context = default);

        [OperationContract]
        Task<GetTriggerHintsResponse> GetTriggerHintsAsync(GetTriggerHintsRequest request, CallContext context = default);

        [OperationContract]
        Task<SaveGeneratedBookmarksResponse> SaveGeneratedBookmarksAsync(SaveGeneratedBookmarksRequest request, CallContext context = default);
    }
}
