/*
 * Result of processing a bookmark: either the user id, a call summary and the transcript segments,
 * or an error.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Bookmarking.Contract.Models.Bookmark;

[DataContract]
public class ProcessBookmarkResponse : GrpcResponse
{
    public ProcessBookmarkResponse(string userId, CallBookmarkSummaryData callData,
        TranscriptionSegmentData[] transcriptionSegments)
    {
        UserId = userId;
        CallData = callData;
        TranscriptionSegments = transcriptionSegments;
    }

    /// <summary>
    /// In the error form, UserId and the segments are set empty so readers of a failed reply never
    /// get null there, while CallData stays unset.
    /// </summary>
    public ProcessBookmarkResponse(GrpcError error)
    {
        Error = error;
        UserId = string.Empty;
        TranscriptionSegments = [];
    }

    /// <summary>
    /// Not public, so code outside derived types must pick the success or error form; it also
    /// starts UserId and the segments empty.
    /// </summary>
    protected ProcessBookmarkResponse()
    {
        UserId = string.Empty;
        TranscriptionSegments = [];
    }

    [DataMember(Order = 1)]
    [JsonIgnore]
    public override GrpcError Error { get; set; }

    [DataMember(Order = 2)]
    public CallBookmarkSummaryData CallData { get; set; }

    [DataMember(Order = 3)]
    public string UserId { get; set; }

    [DataMember(Order = 4)]
    public TranscriptionSegmentData[] TranscriptionSegments { get; set; }
}
