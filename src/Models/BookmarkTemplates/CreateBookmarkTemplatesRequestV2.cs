/*
 * Version-two request contract for creating a bookmark template. It carries display fields, the
 * template type and trigger, notifiers, actions and their references, and capture and matching
 * options. Most strings and collections default to empty values, so members a client omits arrive
 * as empty rather than null. LookingFor and Sources are the exceptions: they start as null and are
 * marked Required, so a DataAnnotations validation pass rejects a request that leaves them unset.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYVITIX.Service.Datastore.Postgres.Enums;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkTemplates;

[DataContract]
public class CreateBookmarkTemplatesRequestV2
{
    [DataMember(Order = 1)] public string Name { get; set; } = string.Empty;

    [DataMember(Order = 2)] public string Colour { get; set; } = string.Empty;

    [DataMember(Order = 3)] public string Icon { get; set; } = string.Empty;

    [DataMember(Order = 4)] public string Description { get; set; } = string.Empty;

    [DataMember(Order = 5)] public string Content { get; set; } = string.Empty;

    /// <summary>
    /// The template type comes from the Enums namespace, whereas TriggeredBy, Notify and Actions
    /// use types without that prefix.
    /// </summary>
    [DataMember(Order = 6)] public Enums.BookmarkTemplateType BookmarkType { get; set; }

    [DataMember(Order = 7)] public BookmarkTrigger TriggeredBy { get; set; }

    [DataMember(Order = 8)] public List<BookmarkNotifier> Notify { get; set; } = new();

    [DataMember(Order = 9)] public string? Visibility { get; set; }

    [DataMember(Order = 10)] public ActionType[] Actions { get; set; } = Array.Empty<ActionType>();

    [DataMember(Order = 11)] public string[] Triggers { get; set; } = Array.Empty<string>();

    [DataMember(Order = 12)] public string[] BookmarkTriggers { get; set; } = Array.Empty<string>();

    [DataMember(Order = 13)] public bool IsFavorite { get; set; }

    /// <summary>
    /// Empty by default, so a template with no actions needs no reference entries.
    /// </summary>
    [DataMember(Order = 14)] public Dictionary<string, string> ActionReferences { get; set; } = new();

    /// <summary>
    /// Starts at 1 when a client does not set a capture limit.
    /// </summary>
    [DataMember(Order = 15)] public int CaptureLimit { get; set; } = 1;

    /// <summary>
    /// The null! initializer suppresses the nullable warning only; the value really is null until
    /// set, and Required is what flags a missing value during validation.
    /// </summary>
    [Required]
    [DataMember(Order = 16)]
    public string LookingFor { get; set; } = null!;

    [DataMember(Order = 17)] public bool IsSelfImproving { get; set; }

    /// <summary>
    /// Like LookingFor, this list is null rather than empty until assigned, so code reading it
    /// before validation must allow for null.
    /// </summary>
    [Required]
    [DataMember(Order = 18)]
    public List<string> Sources { get; set; } = null!;

    [DataMember(Order = 19)] public bool IsSoundsLike { get; set; }

    /// <summary>
    /// The three trigger lists that end the contract start empty, so a template can be created with
    /// no trigger terms.
    /// </summary>
    [DataMember(Order = 20)] public List<string> TriggerKeywords { get; set; } = new List<string>();

    [DataMember(Order = 21)] public List<string> TriggerMatches { get; set; } = new List<string>();
    
    [DataMember(Order = 22)] public List<string> TriggerDeepFind { get; set; } = new List<string>();
}
