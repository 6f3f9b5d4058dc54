/*
 * Asks for a bookmark of a given type to be processed for one user on a call record, with its
 * transcript segments; the strings and the array start empty rather than null.
 */
using System.Runtime.Serialization;
using CYVITIX.Bookmarking.Contract.Enums;

namespace CYVITIX.Bookmarking.Contract.Models.Bookmark;

[DataContract]
public class ProcessBookmarkRequest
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
