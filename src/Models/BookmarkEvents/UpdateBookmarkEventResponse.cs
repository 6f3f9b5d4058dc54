/*
 * Returns the updated bookmark event or an error. Each public constructor sets only one member,
 * and the protected one leaves both null.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkEvents;

[DataContract]
public class UpdateBookmarkEventResponse : GrpcResponse
{
    public UpdateBookmarkEventResponse(BookmarkEventData bookmarkEvent) => BookmarkEvent = bookmarkEvent;
    public UpdateBookmarkEventResponse(GrpcError error) => Error = error;
    protected UpdateBookmarkEventResponse() { }

    /// <summary>
    /// JsonIgnore keeps Error out of JSON, while order 1 keeps it in the data contract.
    /// </summary>
    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError? Error { get; set; }

    [DataMember(Order = 2)]
    public BookmarkEventData? BookmarkEvent { get; set; }
}
