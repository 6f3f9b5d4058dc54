/*
 * Represents a triggered bookmark: its name, colour and icon, template type, description, content,
 * a list of action strings and optional visibility.
 */
using System.Runtime.Serialization;
using CYVITIX.Bookmarking.Contract.Enums;

namespace CYVITIX.Bookmarking.Contract.Models;

[DataContract]
public class TriggeredBookmarkData
{
    /// <summary>
    /// A fresh GUID string is assigned per instance unless overwritten.
    /// </summary>
    [DataMember(Order = 1)] public string Id { get; set; } = $"{Guid.NewGuid()}";
    [DataMember(Order = 2)] public string Name { get; set; } = string.Empty;
    [DataMember(Order = 3)] public string Colour { get; set; } = string.Empty;
    [DataMember(Order = 4)] public string Icon { get; set; } = string.Empty;
    [DataMember(Order = 5)] public BookmarkTemplateType BookmarkType { get; set; }
    [DataMember(Order = 6)] public string Description { get; set; } = string.Empty;
    [DataMember(Order = 7)] public string Content { get; set; } = string.Empty;

    /// <summary>
    /// Actions here are plain strings, not action item objects, and start as an empty list rather
    /// than null.
    /// </summary>
    [DataMember(Order = 8)] public List<string> Actions { get; set; } = [];

    [DataMember(Order = 9)] public string? Visibility { get; set; }
}
