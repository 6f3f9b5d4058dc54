/*
 * Carries one action tied to a bookmark event across the service contract. It is the item type of
 * the paged actions list and the payload of the action-update response.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkEventActions;

[DataContract]
public class BookmarkEventActionData
{
    /// <summary>
    /// Non-nullable strings start as empty strings, so a new instance has no null in Id, CallId,
    /// ActionType or Status. The Order numbers fix each member's place in the serialized contract,
    /// so changing them breaks peers built on the current numbering.
    /// </summary>
    [DataMember(Order = 1)] public string Id { get; set; } = string.Empty;
    [DataMember(Order = 2)] public string? BookmarkEventId { get; set; }
    [DataMember(Order = 3)] public string CallId { get; set; } = string.Empty;
    [DataMember(Order = 4)] public string ActionType { get; set; } = string.Empty;
    [DataMember(Order = 5)] public string Status { get; set; } = string.Empty;
    [DataMember(Order = 6)] public string? ActionDescription { get; set; }
    [DataMember(Order = 7)] public string? Content { get; set; }
    [DataMember(Order = 8)] public string? SObjectType { get; set; }
    [DataMember(Order = 9)] public string? Rationale { get; set; }
    [DataMember(Order = 10)] public string? TranscriptQuote { get; set; }
    [DataMember(Order = 11)] public bool IsCompleted { get; set; }
    [DataMember(Order = 12)] public string? ExternalRecordId { get; set; }
    [DataMember(Order = 13)] public DateTime? CompletedAt { get; set; }
    [DataMember(Order = 14)] public string? ErrorMessage { get; set; }
    [DataMember(Order = 15)] public string? PartyName { get; set; }
    [DataMember(Order = 16)] public string? PartyPhoneNumber { get; set; }
    [DataMember(Order = 17)] public DateTime? DueDate { get; set; }
    /// <summary>
    /// CreatedDate is not nullable, so an unset value reads as DateTime.MinValue rather than null,
    /// unlike the other timestamps.
    /// </summary>
    [DataMember(Order = 18)] public DateTime CreatedDate { get; set; }
    [DataMember(Order = 19)] public DateTime? ModifiedDate { get; set; }
}
