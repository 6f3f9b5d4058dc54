using System.ServiceModel;
using ProtoBuf.Grpc;
using CYVITIX.Bookmarking.Contract.Models.CheckListRequestResponse;
using CYVITIX.Bookmarking.Contract.Models.GenericResponses;
using CYVITIX.Bookmarking.Contract.Models;

namespace CYVITIX.Bookmarking.Contract.Services;

/// <summary>
/// Contract for the CheckList gRPC Service
/// </summary>
[ServiceContract(Name = "ICheckListService")]
public interface ICheckListService
{

    /// <summary>
    /// Generic Method to Add a CheckList
    /// </summary>
    /// <param name="request">CheckList Add Request</param>
    /// <param name="context">CallContext</param>
    /// <returns>CheckListData</returns>
    [OperationContract]
    Task<GenericResponse<CheckListData>> AddCheckListAsync(
        AddCheckListRequest request,
        CallContext context = default);

    /// <summary>
    /// Method to Get a CheckList By TenantCode
    /// </summary>
    /// <param name="request">GetCheckListByTenantCodeRequest</param>
    /// <param name="context">CallContext</param>
    /// <returns>List of CheckListData for a Tenant</returns>
    [OperationContract]
    Task<GenericListResponse<CheckListData>> GetCheckListByTenantCodeAsync(
        GetCheckListByTenantCodeRequest request,
        CallContext context = default);

    /// <summary>
    /// Method to Get a CheckList By AssigneeId
    /// </summary>
    /// <param name="request">GetCheckListByAssigneeIdRequest</param>
    /// <param name="context">CallContext</param>
    /// <returns>CheckListData for Assignee</returns>
    [OperationContract]
    Task<GenericResponse<CheckListData>> GetCheckListByAssigneeIdAsync(
        GetCheckListByAssigneeIdRequest request,
        CallContext context = default);

    /// <summary>
    /// Method to update a CheckList Tuple
    /// </summary>
    /// <param name="request">Update Request Command</param>
    /// <param name="context">CallContext</param>
    /// <returns>Generic Response</returns>
    [OperationContract]
    Task<GenericResponse<CheckListData>> UpdateCheckListAsync(
        UpdateCheckListRequestCommand request,
        CallContext context = default);

    /// <summary>
    /// Method to delete a CheckList
    /// </summary>
    /// <param name="request">Delete Request</param>
    /// <param name="context">CallContext</param>
    /// <returns>Generic Response</returns>
    [OperationContract]
    Task<DeleteCheckListResponse> DeleteCheckListAsync(
        DeleteCheckListRequest request,
        CallContext context = default);
}
