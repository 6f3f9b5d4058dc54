/*
 * Names a bookmark to delete together with its call record id; Id is left out of JSON but still
 * sent over gRPC.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models.Bookmark;

[DataContract]
public class DeleteBookmarkRequest
{
    [DataMember(Order = 1)] [JsonIgnore] public string Id { get; set; } = string.Empty;
    [DataMember(Order = 2)] public string CallRecordId { get; set; } = string.Empty;
}
