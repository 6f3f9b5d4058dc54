/*
 * Carries one bookmark from a call: its time offset, how long to capture around it, its template,
 * transcription segments, status and creation time. Members serialise by Order number, so existing
 * numbers must stay fixed.
 */
using System.Runtime.Serialization;
using CYVITIX.Service.Datastore.Postgres.Enums;
// ReSharper disable InconsistentNaming

namespace CYVITIX.Bookmarking.Contract.Models;

[DataContract]
public class BookmarkData
{
    [DataMember(Order = 1)]
    public string Id { get; set; } = $"{Guid.NewGuid()}";
    [DataMember(Order = 2)]
    public int DurationIntoCallInSeconds { get; set; }
    [DataMember(Order = 3)]
    public int PrePostCaptureTimeInSeconds { get; set; }
    [DataMember(Order = 4)]
    public BookmarkTemplateData? BookmarkTemplate {get; set;}
    [DataMember(Order = 5)]
    public TranscriptionSegmentData[] TranscriptionSegments { get; set; } = [];
    [DataMember(Order = 6)]
    public BookmarkStatus Status { get; set; }
    [DataMember(Order = 7)]
    public DateTime CreatedDate { get; set; }
    [DataMember(Order = 8)]
    public string RemoteId { get; set; } = string.Empty;
}
