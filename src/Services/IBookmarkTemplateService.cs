/*
 * Declares the code-first gRPC contract for bookmark templates. It covers listing them, fetching
 * one by id, creating them singly, through V2 or in bulk, updating and deleting them. Two further
 * operations take QuestionAnswerData and SmartBookmarkData messages and return their own
 * responses.
 */
using System.ServiceModel;
using ProtoBuf.Grpc;
using CYVITIX.Bookmarking.Contract.Models;
using CYVITIX.Bookmarking.Contract.Models.BookmarkTemplates;

namespace CYVITIX.Bookmarking.Contract.Services;

[ServiceContract(Name = "IBookmarkTemplateService")]
public interface IBookmarkTemplateService
{
    /// <summary>
    /// Unlike the other operations here, this one and the next take Data types as their request
    /// rather than messages named Request.
    /// </summary>
    [OperationContract]
    Task<QuestionAnswerResponse> GetQuestionAnswer(
        QuestionAnswerData request,
        CallContext context = default);

    [OperationContract]
    Task<SmartBookmarkResponse> GetSmartBookmarkDescriptionAndTriggerWords(
        SmartBookmarkData request,
        CallContext context = default);

    [OperationContract]
    Task<GetAllBookmarkTemplatesResponse> GetAllBookmarkTemplatesAsync(
        GetAllBookmarkTemplatesRequest request,
        CallContext context = default);

    [OperationContract]
    Task<GetBookmarkTemplateByIdResponse> GetBookmarkTemplateByIdAsync
    (
        GetBookmarkTemplateByIdRequest request,
        CallContext context = default);

    /// <summary>
    /// This operation and CreateBookmarkTemplateV2Async both return CreateBookmarkTemplatesResponse
    /// and differ only in their request type, so each is a separate operation that clients call on
    /// its own.
    /// </summary>
    [OperationContract]
    Task<CreateBookmarkTemplatesResponse> CreateBookmarkTemplateAsync(
        CreateBookmarkTemplatesRequest request,
        CallContext context = default);

    /// <summary>
    /// V2 method to create bookmark template
    /// </summary>
    [OperationContract]
    Task<CreateBookmarkTemplatesResponse> CreateBookmarkTemplateV2Async(
        CreateBookmarkTemplatesRequestV2 request,
        CallContext context = default);

    [OperationContract]
    Task<UpdateBookmarkTemplatesResponse> UpdateBookmarkTemplateAsync(
        UpdateBookmarkTemplatesRequest request,
        CallContext context = default);

    [OperationContract]
    Task<DeleteBookmarkTemplatesResponse> DeleteBookmarkTemplateAsync(
        DeleteBookmarkTemplatesRequest request,
        CallContext context = default);
    
    [OperationContract]
    Task<BulkBookmarkTemplatesResponse> CreateBulkBookmarkTemplatesAsync(
        CreateBulkBookmarkTemplateRequestCommand request,
        CallContext context = default);
}
