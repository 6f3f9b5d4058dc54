/*
 * Groups one call's bookmarks and action items under a new GUID string id; both arrays start
 * empty, never null.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models;

[DataContract]
public class CallBookmarkSummaryData
{
    [DataMember(Order = 1)] public string Id { get; set; } = $"{Guid.NewGuid()}";

    [DataMember(Order = 2)] public BookmarkData[] Bookmarks { get; set; } = [];

    [DataMember(Order = 3)] public ActionItemData[] Actions { get; set; } = [];
}
