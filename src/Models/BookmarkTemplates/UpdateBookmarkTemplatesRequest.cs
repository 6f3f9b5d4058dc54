/*
 * Full set of values for changing an existing template, found by Id. Compared with the create
 * request, it uses typed enums for trigger, notifiers and actions, and adds an archive flag and a
 * remote id.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Bookmarking.Contract.Enums;
using CYVITIX.Service.Datastore.Postgres.Enums;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkTemplates;

[DataContract]
public class UpdateBookmarkTemplatesRequest
{
    /// <summary>
    /// Id is carried over gRPC but kept out of JSON.
    /// </summary>
    [DataMember(Order = 1)]
    [JsonIgnore]
    public string Id { get; set; } = string.Empty;

    [DataMember(Order = 2)]
    public string Name { get; set; } = string.Empty;

    [DataMember(Order = 3)]
    public string Colour { get; set; } = string.Empty;

    [DataMember(Order = 4)]
    public string Icon { get; set; } = string.Empty;

    [DataMember(Order = 5)]
    public string Description { get; set; } = string.Empty;

    [DataMember(Order = 6)]
    public string Content { get; set; } = string.Empty;

    /// <summary>
    /// BookmarkType and TriggeredBy are enums with no initializer, so they hold their zero value
    /// unless set.
    /// </summary>
    [DataMember(Order = 7)]
    public BookmarkTemplateType BookmarkType { get; set; }

    [DataMember(Order = 8)]
    public BookmarkTrigger TriggeredBy { get; set; }

    [DataMember(Order = 9)]
    public List<BookmarkNotifier> Notify { get; set; } = new();

    [DataMember(Order = 10)]
    public string? Visibility { get; set; }

    [DataMember(Order = 11)]
    public ActionType[] Actions { get; set; } = [];

    [DataMember(Order = 12)]
    public string[] Triggers { get; set; } = [];

    [DataMember(Order = 13)]
    public string[] BookmarkTriggers { get; set; } = [];

    [DataMember(Order = 14)]
    public bool IsArchive { get; set; } = false;

    [DataMember(Order = 15)]
    public bool IsFavorite { get; set; } = false;

    [DataMember(Order = 16)]
    public string RemoteId { get; set; } = string.Empty;

    [DataMember(Order = 17)]
    public Dictionary<string, string>? ActionReferences { get; set; } = new();
    
    /// <summary>
    /// Nullable with no initializer, so it stays null unless set, unlike the create request, which
    /// starts at 1.
    /// </summary>
    [DataMember(Order = 18)]
    public int? CaptureLimit { get; set; }
}
