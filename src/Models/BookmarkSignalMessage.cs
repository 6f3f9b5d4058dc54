/*
 * Bundles a call record's id, summary, user id and transcription segments into one message.
 */
namespace CYVITIX.Bookmarking.Contract.Models;

public class BookmarkSignalMessage
{
    public string CallRecordId { get; set; }
    public CallBookmarkSummaryData CallData { get; set; }
    public string UserId { get; set; }
    public TranscriptionSegmentData[] TranscriptionSegments { get; set; }
}
