/*
 * Carries the same four fields under the same field numbers as ProcessBookmarkRequest: bookmark
 * type, call record, user and transcript segments, with strings and the array starting empty
 * rather than null.
 */
using System.Runtime.Serialization;
using CYVITIX.Bookmarking.Contract.Enums;

namespace CYVITIX.Bookmarking.Contract.Models.Bookmark;

[DataContract]
public class ProcessLatestBookmarkRequest
{
    [DataMember(Order = 1)]
    public BookmarkType BookmarkType { get; set; }

    [DataMember(Order = 2)]
    public string CallRecordId { get; set; } = string.Empty;

    [DataMember(Order = 3)]
    public string UserId { get; set; } = string.Empty;

    [DataMember(Order = 4)]
    public TranscriptionSegmentData[] TranscriptionSegments { get; set; } = [];
}
