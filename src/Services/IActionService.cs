/*
 * Declares the code-first gRPC contract for adding and deleting actions, each a single
 * request/response call with an optional call context.
 */
using System.ServiceModel;
using CYVITIX.Bookmarking.Contract.Models.Actions;
using ProtoBuf.Grpc;

namespace CYVITIX.Bookmarking.Contract.Services
{
    [ServiceContract]
    public interface IActionService
    {
        [OperationContract]
        Task<DeleteActionResponse> DeleteActionAsync(DeleteActionRequest request, CallContext context = default);

        [OperationContract]
        Task<AddActionResponse> AddActionAsync(AddActionRequest request, CallContext context = default);
    }
}
