/*
 * Describes a bookmark template: how it is shown, what triggers it, who is notified, which actions
 * run and its lifecycle flags. Nearly every member is nullable, so a sender can leave fields
 * unset. Only Notify and Actions always start as empty lists. Members serialise by Order numbers 1
 * to 30, so any new member needs a new number.
 */
using System.Runtime.Serialization;
// ReSharper disable InconsistentNaming

namespace CYVITIX.Bookmarking.Contract.Models;

[DataContract]
public class BookmarkTemplateData
{
    [DataMember(Order = 1)]
    public string? Id { get; set; }
    [DataMember(Order = 2)]
    public string? Name { get; set; }
    [DataMember(Order = 3)]
    public string? Colour { get; set; }
    [DataMember(Order = 4)]
    public string? Icon { get; set; }
    [DataMember(Order = 5)]
    public string? BookmarkType { get; set; }
    [DataMember(Order = 6)]
    public string? TriggeredBy { get; set; }
    [DataMember(Order = 7)] 
    public List<string> Notify { get; set; } = [];
    [DataMember(Order = 8)] 
    public string? Description { get; set; }
    [DataMember(Order = 9)] 
    public string? Content { get; set; }
    [DataMember(Order = 10)]
    public List<string> Actions { get; set; } = [];
    [DataMember(Order = 11)] 
    public List<string>? Triggers { get; set; }
    [DataMember(Order = 12)] 
    public BookmarkSummaryData[]? BookmarkTriggers { get; set; }
    [DataMember(Order = 13)] 
    public string? Visibility { get; set; }
    /// <summary>
    /// The nullable flags tell "not sent" apart from false.
    /// </summary>
    [DataMember(Order = 14)] 
    public bool? IsArchived { get; set; }
    [DataMember(Order = 15)] 
    public DateTime? CreatedDate { get; set; }
    [DataMember(Order = 16)] 
    public DateTime? LastModifiedDate { get; set; }
    [DataMember(Order = 17)] 
    public bool? IsDeleted { get; set; }
    [DataMember(Order = 18)] 
    public bool? IsSystemDefined { get; set; }
    [DataMember(Order = 19)] 
    public bool? IsFavorite { get; set; }
    [DataMember(Order = 20)] 
    public string? RemoteId { get; set; }
    [DataMember(Order = 21)] 
    public Dictionary<string, string>? ActionReferences { get; set; }
    [DataMember(Order = 22)]
    public int? Order { get; set; }
    [DataMember(Order = 23)] 
    public int? CaptureLimit { get; set; }
    [DataMember(Order = 24)] 
    public string? LookingFor { get; set; }
    [DataMember(Order = 25)]
    public bool? IsSelfImproving { get; set; }
    [DataMember(Order = 26)]
    public List<string>? Sources { get; set; }
    [DataMember(Order = 27)]
    public bool? IsSoundsLike { get; set; }
    [DataMember(Order = 28)]
    public List<string>? TriggerKeywords { get; set; }
    [DataMember(Order = 29)]
    public List<string>? TriggerMatches { get; set; }
    [DataMember(Order = 30)]
    public List<string>? TriggerDeepFind { get; set; }
}
