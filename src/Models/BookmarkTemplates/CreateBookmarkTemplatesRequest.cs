/*
 * Fields for creating one bookmark template: display data, the typed template kind, trigger,
 * notification and action settings, a favourite flag and a capture limit.
 */
using System.Runtime.Serialization;
using CYVITIX.Bookmarking.Contract.Enums;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkTemplates;

[DataContract]
public class CreateBookmarkTemplatesRequest
{
    /// <summary>
    /// Each Order value is the protobuf field number, so renumbering or reusing one breaks clients
    /// built against the old numbers.
    /// </summary>
    [DataMember(Order = 1)]
    public string Name { get; set; } = string.Empty;

    [DataMember(Order = 2)]
    public string Colour { get; set; } = string.Empty;

    [DataMember(Order = 3)]
    public string Icon { get; set; } = string.Empty;

    [DataMember(Order = 4)]
    public string Description { get; set; } = string.Empty;

    [DataMember(Order = 5)]
    public string Content { get; set; } = string.Empty;

    [DataMember(Order = 6)]
    public BookmarkTemplateType BookmarkType { get; set; }

    /// <summary>
    /// TriggeredBy and Visibility are free strings that start null, unlike the string fields above,
    /// which start empty.
    /// </summary>
    [DataMember(Order = 7)]
    public string? TriggeredBy { get; set; }

    [DataMember(Order = 8)]
    public List<string>? Notify { get; set; } = [];

    [DataMember(Order = 9)]
    public string? Visibility { get; set; }

    [DataMember(Order = 10)]
    public string[]? Actions { get; set; } = [];

    [DataMember(Order = 11)]
    public string[]? Triggers { get; set; } = [];

    [DataMember(Order = 12)]
    public string[]? BookmarkTriggers { get; set; } = [];

    [DataMember(Order = 13)]
    public bool IsFavorite { get; set; }

    [DataMember(Order = 14)]
    public Dictionary<string, string>? ActionReferences { get; set; } = new();

    /// <summary>
    /// Starts at 1, so a request that never sets it carries a limit of 1.
    /// </summary>
    [DataMember(Order = 15)]
    public int CaptureLimit { get; set; } = 1;
}
