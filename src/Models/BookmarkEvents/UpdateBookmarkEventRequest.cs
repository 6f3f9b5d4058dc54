/*
 * Carries changes to one bookmark event. Every member is nullable, including the numeric, bool and
 * time fields, so any of them may be absent.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkEvents;

[DataContract]
public class UpdateBookmarkEventRequest
{
    /// <summary>
    /// Id is excluded from JSON by JsonIgnore but still travels at order 1 in the data contract.
    /// </summary>
    [DataMember(Order = 1), JsonIgnore] public string? Id { get; set; }
    [DataMember(Order = 2)] public string? MatchedText { get; set; }
    [DataMember(Order = 3)] public double? Confidence { get; set; }
    [DataMember(Order = 4)] public string? Channel { get; set; }
    [DataMember(Order = 5)] public double? OffsetSeconds { get; set; }
    [DataMember(Order = 6)] public bool? ActionsExecuted { get; set; }
    [DataMember(Order = 7)] public DateTime? ActionsExecutedAt { get; set; }
}
