/*
 * Reports whether a bookmark event was deleted. The bool constructor sets IsDeleted, and the error
 * constructor sets only Error, leaving IsDeleted false.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkEvents;

[DataContract]
public class DeleteBookmarkEventResponse : GrpcResponse
{
    public DeleteBookmarkEventResponse(bool isDeleted) => IsDeleted = isDeleted;
    public DeleteBookmarkEventResponse(GrpcError error) => Error = error;
    protected DeleteBookmarkEventResponse() { }

	/// <summary>
	/// JsonIgnore keeps Error out of JSON output, while its order stays 1.
	/// </summary>
	[JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError? Error { get; set; }
    [DataMember(Order = 2)]
    public bool IsDeleted { get; set; }
}
