/*
 * Request to change an existing bookmark on a call record, giving its template, action and
 * transcript segments, all of which start empty.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models.Bookmark;

[DataContract]
public class UpdateBookmarkRequest
{
    /// <summary>
    /// Id goes over gRPC as field 1 but is never read from or written to JSON.
    /// </summary>
    [DataMember(Order = 1)]
    [JsonIgnore]
    public string Id { get; set; } = string.Empty;

    [DataMember(Order = 2)]
    public string CallRecordId { get; set; } = string.Empty;

    [DataMember(Order = 3)]
    public string BookmarkTemplateId { get; set; } = string.Empty;

    [DataMember(Order = 4)]
    public string ActionId { get; set; } = string.Empty;

    [DataMember(Order = 5)]
    public TranscriptionSegmentData[] TranscriptionSegments { get; set; } = [];
}
