/*
 * Reply to a bookmark update, holding either a call summary or an error; each public constructor
 * fills exactly one of the two.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Bookmarking.Contract.Models.Bookmark;

[DataContract]
public class UpdateBookmarkResponse : GrpcResponse
{
    public UpdateBookmarkResponse(CallBookmarkSummaryData callData)
    {
        CallData = callData;
    }

    public UpdateBookmarkResponse(GrpcError error)
    {
        Error = error;
    }

    protected UpdateBookmarkResponse()
    {
    }

    /// <summary>
    /// Error is field 1 on the wire and is kept out of JSON output.
    /// </summary>
    [DataMember(Order = 1)]
    [JsonIgnore]
    public override GrpcError Error { get; set; }

    [DataMember(Order = 2)]
    public CallBookmarkSummaryData CallData { get; set; }
}
