/*
 * Reply to a bookmark deletion that carries only an optional error; the parameterless form stands
 * for success, with Error left unset.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Bookmarking.Contract.Models.Bookmark;

[DataContract]
public class DeleteBookmarkResponse : GrpcResponse
{
    public DeleteBookmarkResponse()
    {
    }

    public DeleteBookmarkResponse(GrpcError error)
    {
        Error = error;
    }

    /// <summary>
    /// Error is field 1 on the gRPC wire but is left out of JSON.
    /// </summary>
    [DataMember(Order = 1)]
    [JsonIgnore]
    public override GrpcError Error { get; set; }
}
