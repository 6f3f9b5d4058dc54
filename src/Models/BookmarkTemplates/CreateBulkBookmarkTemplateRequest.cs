/*
 * One row of a bulk template request. Unlike the single-create request, almost every field is
 * nullable and the template kind is a plain string; it also adds team, SMS and email template
 * names plus notify and hide flags.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkTemplates;

[DataContract]
public class CreateBulkBookmarkTemplateRequest
{
    /// <summary>
    /// Name, Colour and Icon start null, whereas Description and Content start as empty strings.
    /// </summary>
    [DataMember(Order = 1)]
    public string? Name { get; set; }

    [DataMember(Order = 2)]
    public string? Colour { get; set; }

    [DataMember(Order = 3)]
    public string? Icon { get; set; }

    [DataMember(Order = 4)]
    public string? Description { get; set; } = string.Empty;

    [DataMember(Order = 5)]
    public string? Content { get; set; } = string.Empty;

    [DataMember(Order = 6)]
    public string? BookmarkType { get; set; }

    [DataMember(Order = 7)]
    public string? TriggeredBy { get; set; }

    [DataMember(Order = 8)]
    public List<string>? Notify { get; set; } = new();

    [DataMember(Order = 9)]
    public string? Visibility { get; set; }

    [DataMember(Order = 10)]
    public List<string>? Actions { get; set; } = new();

    [DataMember(Order = 11)]
    public List<string>? Triggers { get; set; } = new();

    [DataMember(Order = 12)]
    public List<string>? BookmarkTriggers { get; set; } = new();

    /// <summary>
    /// The nullable flags start false and CaptureLimit starts at 1, so each is null only when a
    /// caller explicitly assigns null.
    /// </summary>
    [DataMember(Order = 13)]
    public bool? IsFavorite { get; set; } = false;

    [DataMember(Order = 14)]
    public Dictionary<string, string>? ActionReferences { get; set; } = new();

    [DataMember(Order = 15)]
    public int? CaptureLimit { get; set; } = 1;

    /// <summary>
    /// TeamName and the SMS and email template names are non-nullable strings that start empty.
    /// </summary>
    [DataMember(Order = 16)]
    public string TeamName { get; set; } = string.Empty;

    [DataMember(Order = 17)]
    public string SmsTemplateName { get; set; } = string.Empty;

    [DataMember(Order = 18)]
    public string EmailTemplateName { get; set; } = string.Empty;

    [DataMember(Order = 19)]
    public bool? NotifyUser { get; set; } = false;

    [DataMember(Order = 20)]
    public bool? NotifyManager { get; set; } = false;

    [DataMember(Order = 21)]
    public bool? HideFromUser { get; set; } = false;
}
