/*
 * Declares the code-first gRPC contract for bookmark rules, served and called through
 * protobuf-net.Grpc. It covers creating rules singly or in bulk, updating, deleting, fetching them
 * by id or all together, and finding bookmarks triggered by events. Each operation takes one
 * request message plus an optional CallContext and returns a task of one response.
 */
using System.ServiceModel;
using ProtoBuf.Grpc;
using CYVITIX.Bookmarking.Contract.Models.BookmarkRules;

namespace CYVITIX.Bookmarking.Contract.Services;

/// <summary>
/// The Name given here identifies the service to clients, so changing it breaks callers built
/// against the old name.
/// </summary>
[ServiceContract(Name = "IBookmarkRuleService")]
public interface IBookmarkRuleService
{
    [OperationContract]
    Task<CreateBookmarkRuleResponse> CreateBookmarkRuleAsync(
        CreateBookmarkRuleRequest request,
        CallContext context = default);

    /// <summary>
    /// The bulk operation takes a command type and answers with one bulk response, not one response
    /// per rule.
    /// </summary>
    [OperationContract]
    Task<BulkBookmarkRulesResponse> CreateBulkBookmarkRulesAsync(
        CreateBulkBookmarkRuleRequestCommand request,
        CallContext context = default);

    [OperationContract]
    Task<UpdateBookmarkRuleResponse> UpdateBookmarkRuleAsync(
        UpdateBookmarkRuleRequest request,
        CallContext context = default);

    [OperationContract]
    Task<DeleteBookmarkRuleResponse> DeleteBookmarkRuleAsync(
        DeleteBookmarkRuleRequest request,
        CallContext context = default);

    [OperationContract]
    Task<GetBookmarkRuleByIdResponse> GetBookmarkRuleByIdAsync(
        GetBookmarkRuleByIdRequest request,
        CallContext context = default);

    [OperationContract]
    Task<GetAllBookmarkRulesResponse> GetAllBookmarkRulesAsync(
        GetAllBookmarkRulesRequest request,
        CallContext context = default);
    
    [OperationContract]
    Task<GetTriggeredBookmarksFromEventsResponse> GetTriggeredBookmarksFromEventsAsync(
        GetTriggeredBookmarksFromEventsRequest request,
        CallContext context = default);
}
