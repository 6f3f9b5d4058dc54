/*
 * Request contract for looking up triggered bookmarks. It filters by user, time window, contact
 * phone numbers or call identifiers, and pages with an offset and limit. Each member's DataMember
 * order fixes its position in serialization, so existing order numbers should not be reused or
 * changed.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models.Bookmark;

[DataContract]
public class GetTriggeredBookmarksRequest
{
    [DataMember(Order = 1)]
    public string? UserId { get; set; }

    [DataMember(Order = 2)]
    public DateTime? StartTime { get; set; }

    [DataMember(Order = 3)]
    public DateTime? EndTime { get; set; }

    [DataMember(Order = 4)]
    public string? ContactPhoneNumber { get; set; }

    [DataMember(Order = 5)]
    public string? CallRecordId { get; set; }

    /// <summary>
    /// A new request starts at offset 0 with a page size of 25, but both are nullable, so a caller
    /// or deserializer can still send them as null.
    /// </summary>
    [DataMember(Order = 6)]
    public int? Offset { get; set; } = 0;

    [DataMember(Order = 7)]
    public int? Limit { get; set; } = 25;

    [DataMember(Order = 8)]
    public List<string>? ContactPhoneNumbers { get; set; }
    
    [DataMember(Order = 9)]
    public List<string>? CallIds { get; set; }
    /// <summary>
    /// Both lists start empty rather than null, so a freshly built request can be added to without
    /// a null check.
    /// </summary>
    public GetTriggeredBookmarksRequest()
    {
       ContactPhoneNumbers = new List<string>();
       CallIds = new List<string>();
    }
}
