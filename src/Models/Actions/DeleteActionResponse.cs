/*
 * Delete-action reply built from either a deleted flag or a GrpcError; with an error, IsDeleted
 * stays false.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Bookmarking.Contract.Models.Actions;

[DataContract]
public class DeleteActionResponse : GrpcResponse
{
    public DeleteActionResponse(bool isDeleted) => IsDeleted = isDeleted;
    public DeleteActionResponse(GrpcError error) => Error = error;
    protected DeleteActionResponse() { }

    /// <summary>
    /// JSON output omits Error; the data-contract form carries it as member 1.
    /// </summary>
    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError? Error { get; set; }

    [DataMember(Order = 2)]
    public bool IsDeleted { get; set; }
}
