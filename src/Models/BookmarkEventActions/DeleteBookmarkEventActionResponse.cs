/*
 * Reports the outcome of deleting an action. The bool constructor sets only IsDeleted, and the
 * error constructor sets only Error, which leaves IsDeleted false.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkEventActions;

[DataContract]
public class DeleteBookmarkEventActionResponse : GrpcResponse
{
    public DeleteBookmarkEventActionResponse(bool isDeleted) => IsDeleted = isDeleted;
    public DeleteBookmarkEventActionResponse(GrpcError error) => Error = error;
    protected DeleteBookmarkEventActionResponse() { }

    /// <summary>
    /// Error is overridden to pin it to order 1 in the data contract, while JsonIgnore keeps it out
    /// of JSON.
    /// </summary>
    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError? Error { get; set; }

    [DataMember(Order = 2)]
    public bool IsDeleted { get; set; }
}
