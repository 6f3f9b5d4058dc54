/*
 * Stand-in for the controller base of the CYVITIX.Service.Base library, which no registry serves:
 * turns gRPC replies into HTTP answers and passes the request data on as gRPC headers.
 */
using CYVITIX.Service.Base.Constants;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;
using CYVITIX.Service.Base.Services.Context;
using Grpc.Core;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using ProtoBuf.Grpc;

namespace CYVITIX.Service.Base.Controllers;

[ApiController]
[Route("api/v{version:apiVersion}/[controller]")]
public abstract class ApiController(ILogger logger) : ControllerBase
{
    /// <summary>200 with the reply as JSON, or the status that its error's code names.</summary>
    protected IActionResult FormatResponse(GrpcResponse response, string operationName)
    {
        if (response.Error != null)
        {
            logger.LogWarning("{Operation} failed: {Code} {Message}", operationName, response.Error.Code, response.Error.Message);
            return FormatResponse(response.Error);
        }

        return Ok(response);
    }

    protected IActionResult FormatResponse(GrpcError error)
    {
        int status = error.Code switch
        {
            ErrorCodes.NotFound => StatusCodes.Status404NotFound,
            ErrorCodes.InvalidInput => StatusCodes.Status400BadRequest,
            ErrorCodes.ServiceNotAvailable => StatusCodes.Status503ServiceUnavailable,
            _ => StatusCodes.Status500InternalServerError
        };
        return StatusCode(status, error);
    }

    /// <summary>200 with <c>{ data, pagination }</c>, or the status that the error's code names.</summary>
    protected IActionResult FormatPagedListResponse<T>(GrpcPagedListResponse<T> response, string operationName)
    {
        return response.Error != null
            ? FormatResponse(response, operationName)
            : Ok(new PagedListResponse<T>(response.Data, response.Pagination));
    }

    /// <summary>The call's options: the request's cancellation and the caller's id and tenant as headers.</summary>
    protected CallContext ConfigureCallContext(IRequestData requestData, CancellationToken cancellationToken)
    {
        var headers = new Metadata();
        if (!string.IsNullOrEmpty(requestData.UserId))
        {
            headers.Add(RequestDataHeaders.UserId, requestData.UserId);
        }

        if (!string.IsNullOrEmpty(requestData.TenantCode))
        {
            headers.Add(RequestDataHeaders.TenantCode, requestData.TenantCode);
        }

        return new CallContext(new CallOptions(headers, cancellationToken: cancellationToken));
    }
}
