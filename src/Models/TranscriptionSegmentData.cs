/*
 * One stretch of transcript text with its start and end times, speaker name and type, and optional
 * reasoning.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models;

[DataContract]
public class TranscriptionSegmentData
{
    [DataMember(Order = 1)] public string Id { get; set; } = $"{Guid.NewGuid()}";
    /// <summary>
    /// Times are doubles in seconds, so fractional offsets keep sub-second precision.
    /// </summary>
    [DataMember(Order = 2)] public double StartTimeInSeconds { get; set; }
    [DataMember(Order = 3)] public double EndTimeInSeconds { get; set; }
    [DataMember(Order = 4)] public string SpeakerName { get; set; } = string.Empty;
    [DataMember(Order = 5)] public string? SpeakerType { get; set; }
    [DataMember(Order = 6)] public string Content { get; set; } = string.Empty;
    [DataMember(Order = 7)] public string? Reasoning { get; set; }
}
