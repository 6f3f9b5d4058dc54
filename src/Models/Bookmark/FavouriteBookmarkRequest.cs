/*
 * Request to favourite a bookmark on a call record, naming the template and action and carrying
 * transcript segments; strings start empty and the segment array starts empty.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Bookmarking.Contract.Enums;

namespace CYVITIX.Bookmarking.Contract.Models.Bookmark;

[DataContract]
public class FavouriteBookmarkRequest
{
    /// <summary>
    /// BookmarkType is sent over gRPC but left out of JSON, so a JSON body can never set it.
    /// </summary>
    [DataMember(Order = 1)]
    [JsonIgnore]
    public BookmarkType BookmarkType { get; set; }

    [DataMember(Order = 2)]
    public string CallRecordId { get; set; } = string.Empty;

    [DataMember(Order = 3)]
    public string BookmarkTemplateId { get; set; } = string.Empty;

    [DataMember(Order = 4)]
    public string ActionId { get; set; } = string.Empty;

    [DataMember(Order = 5)]
    public TranscriptionSegmentData[] TranscriptionSegments { get; set; } = [];
}
