/*
 * Reports whether a checklist was deleted, or carries an error instead.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Bookmarking.Contract.Models.CheckListRequestResponse;

[DataContract]
public class DeleteCheckListResponse : GrpcResponse
{
    public DeleteCheckListResponse(bool isDeleted)
    {
        IsDeleted = isDeleted;
    }

    public DeleteCheckListResponse(GrpcError error)
    {
        // IsDeleted stays false here, so a failed delete also reads as not deleted.
        Error = error;
    }

    protected DeleteCheckListResponse()
    {
    }

    /// <summary>
    /// Left out of JSON output but still part of the gRPC contract.
    /// </summary>
    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError? Error { get; set; }

    [DataMember(Order = 2)]
    public bool IsDeleted { get; set; }
}
