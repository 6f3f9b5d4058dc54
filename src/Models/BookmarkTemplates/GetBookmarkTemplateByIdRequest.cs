/*
 * Asks for one template by Id; the Id travels over gRPC but is left out of JSON.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkTemplates;

[DataContract]
public class GetBookmarkTemplateByIdRequest
{
    [DataMember(Order = 1)]
    [JsonIgnore]
    public string Id { get; set; } = string.Empty;
}
