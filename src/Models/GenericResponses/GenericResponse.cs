/*
 * Wraps either a single result or an error for gRPC calls; each public constructor sets one side
 * and sets IsError to match.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Bookmarking.Contract.Models.GenericResponses;

[DataContract]
public class GenericResponse<T> : GrpcDataResponse<T?>
{
    public GenericResponse(T data)
    {
        Data = data;
        IsError = false;
    }

    public GenericResponse(GrpcError error)
    {
        // Data keeps its default, which is null when T is a reference type.
        Error = error;
        IsError = true;
    }

    protected GenericResponse()
    {
    }

    /// <summary>
    /// Left out of JSON output but still part of the gRPC contract.
    /// </summary>
    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError? Error { get; set; }

    [DataMember(Order = 2)]
    public override T? Data { get; set; }

    [DataMember(Order = 3)]
    public bool? IsError { get; set; }
}
