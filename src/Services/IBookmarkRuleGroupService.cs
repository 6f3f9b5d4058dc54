/*
 * Declares the code-first gRPC contract for creating, updating, deleting, fetching by id and
 * listing bookmark rule groups.
 */
using System.ServiceModel;
using CYVITIX.Bookmarking.Contract.Models.BookmarkRuleGroups;
using ProtoBuf.Grpc;

namespace CYVITIX.Bookmarking.Contract.Services
{
    /// <summary>
    /// [ServiceContract] and [OperationContract] mark this interface and each of its methods for
    /// the code-first gRPC binding used through ProtoBuf.Grpc.
    /// </summary>
    [ServiceContract]
    public interface IBookmarkRuleGroupService
    {
        [OperationContract]
        Task<CreateBookmarkRuleGroupResponse> CreateBookmarkRuleGroupAsync(CreateBookmarkRuleGroupRequest request, CallContext context = default);

        [OperationContract]
        Task<UpdateBookmarkRuleGroupResponse> UpdateBookmarkRuleGroupAsync(UpdateBookmarkRuleGroupRequest request, CallContext context = default);

        [OperationContract]
        Task<DeleteBookmarkRuleGroupResponse> DeleteBookmarkRuleGroupAsync(DeleteBookmarkRuleGroupRequest request, CallContext context = default);

        [OperationContract]
        Task<GetBookmarkRuleGroupByIdResponse> GetBookmarkRuleGroupByIdAsync(GetBookmarkRuleGroupByIdRequest request, CallContext context = default);

        /// <summary>
        /// The CallContext parameter has a default, so a caller can invoke any of these methods
        /// with just the request.
        /// </summary>
        [OperationContract]
        Task<GetAllBookmarkRuleGroupsResponse> GetAllBookmarkRuleGroupsAsync(GetAllBookmarkRuleGroupsRequest request, CallContext context = default);
    }
}
