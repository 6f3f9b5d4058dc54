/*
 * Wraps either an array result or an error for gRPC list calls, with optional paging; each public
 * constructor sets one side and sets IsError to match.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Bookmarking.Contract.Models.GenericResponses;

[DataContract]
public class GenericListResponse<T> : GrpcListResponse<T>
{
    public GenericListResponse(T[] data)
    {
        Data = data;
        IsError = false;
    }

    public GenericListResponse(GrpcError error)
    {
        Error = error;
        // Data stays an empty array on error, so callers can iterate without a null check.
        Data = [];
        IsError = true;
    }

    /// <summary>
    /// Protected, so only subclasses or serializers build an instance this way; IsError stays null.
    /// </summary>
    protected GenericListResponse()
    {
        Data = [];
    }

    /// <summary>
    /// Left out of JSON output but still part of the gRPC contract.
    /// </summary>
    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError? Error { get; set; }

    [DataMember(Order = 2)]
    public override T[] Data { get; set; }

    [DataMember(Order = 3)]
    public Pagination Pagination { get; set; }

    [DataMember(Order = 4)]
    public bool? IsError { get; set; }
}
