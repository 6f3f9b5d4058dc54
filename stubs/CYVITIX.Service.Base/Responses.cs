/*
 * Stand-in for the response types of the CYVITIX.Service.Base library, which no registry serves:
 * the gRPC reply bases that the contract's replies override, and the HTTP answer shapes that its
 * controllers name.
 */
using System.Runtime.Serialization;
using CYVITIX.Service.Base.Constants;
using CYVITIX.Service.Base.Models;

namespace CYVITIX.Service.Base.Models.Responses;

/// <summary>A gRPC reply; a derived reply gives Error its field number.</summary>
public abstract class GrpcResponse
{
    public virtual GrpcError? Error { get; set; }
}

public abstract class GrpcDataResponse<T> : GrpcResponse
{
    public virtual T Data { get; set; } = default!;
}

public abstract class GrpcListResponse<T> : GrpcResponse
{
    public virtual T[] Data { get; set; } = [];
}

public abstract class GrpcPagedListResponse<T> : GrpcListResponse<T>
{
    protected GrpcPagedListResponse()
    {
    }

    protected GrpcPagedListResponse(T[] data, PaginationData pagination)
    {
        Data = data;
        Pagination = pagination;
    }

    public virtual PaginationData Pagination { get; set; } = new();
}

/// <summary>Where a page stands: Count is all matches, Offset and Limit the page asked for.</summary>
[DataContract]
public class PaginationData
{
    [DataMember(Order = 1)] public uint Count { get; set; }

    [DataMember(Order = 2)] public uint Offset { get; set; }

    [DataMember(Order = 3)] public uint Limit { get; set; }
}

/// <summary>The HTTP answer of a paged list: <c>{ data, pagination }</c>.</summary>
public class PagedListResponse<T>(T[] data, PaginationData pagination)
{
    public T[] Data { get; } = data;

    public PaginationData Pagination { get; } = pagination;
}

/// <summary>Names the 200 answer of an action: the reply itself as JSON.</summary>
public class ObjectResponse<T>
{
}

/// <summary>Names the 404 answer: the reply's error as JSON.</summary>
public class NotFoundResponse
{
}

/// <summary>Names the 401 answer of a request without sign-in.</summary>
public class UnauthorizedResponse
{
}

/// <summary>The reply a controller answers with when discovery finds no address for a service: 503.</summary>
public class ServiceNotAvaliableResponse : GrpcResponse
{
    public ServiceNotAvaliableResponse(string serviceName)
    {
        Error = new GrpcError(ErrorCodes.ServiceNotAvailable, $"{serviceName} is not available.");
    }
}
