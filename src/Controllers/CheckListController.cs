/*
 * Exposes HTTP endpoints that add, list, fetch, update and delete bookmark checklists by handing
 * each request to a checklist service found through discovery. Every action follows the same
 * order: resolve the service, return a service-not-available response if none is found, build a
 * call context from the injected request data and the cancellation token, call the matching
 * service method, then format the outcome. The controller keeps no checklist state of its own. Its
 * two injected fields are set once in the constructor and after that are only read.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using CYVITIX.Bookmarking.Contract.Models.CheckListRequestResponse;
using CYVITIX.Bookmarking.Contract.Models.GenericResponses;
using CYVITIX.Bookmarking.Contract.Services;
using CYVITIX.Service.Base.Controllers;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;
using CYVITIX.Service.Base.Services.Context;
using CYVITIX.Service.Base.Services.Discovery;

namespace CYVITIX.Bookmarking.Contract.Controllers;

/// <summary>
/// Every action in this controller requires an authenticated caller, and none of them overrides
/// that requirement.
/// </summary>
[Authorize]
public class CheckListController : ApiController
{
    /// <summary>
    /// Per-request data whose only use here is to build the call context passed to the service.
    /// </summary>
    private readonly IRequestData _requestData;
    /// <summary>
    /// The discovery handle is queried inside every action, not once in the constructor, so each
    /// request works with whatever service instance is available at that moment and may find none.
    /// </summary>
    private readonly IDiscoverableService<ICheckListService> _checkListServiceDiscovery;

    public CheckListController(
        IRequestData requestData, 
        ILogger<CheckListController> logger,
        IDiscoverableService<ICheckListService> checkListServiceDiscovery) : base(logger)
    {
        _requestData = requestData;
        _checkListServiceDiscovery = checkListServiceDiscovery;
    }

    /// <summary>
    /// Add a bookmark checklist
    /// </summary>
    /// <response code="200">Bookmark checklist is added</response>
    /// <response code="404">Not found error</response>
    /// <response code="503">Service not available error</response>
    [HttpPost]
    [ProducesResponseType(typeof(GenericResponse<Models.CheckListData>), 200)]
    [ProducesResponseType(typeof(NotFoundResponse), 404)]
    [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
    public async Task<IActionResult> AddCheckList([FromBody] AddCheckListRequest request, CancellationToken cancellationToken = default)
    {
        // The lookup uses the request's cancellation token, and ConfigureAwait(false) means the
        // continuation need not resume on the captured context.
        var checkListService = await _checkListServiceDiscovery
            .GetServiceAsync(cancellationToken)
            .ConfigureAwait(false);

        // A null service ends the action before any call context is built, so the checklist
        // service is never invoked and the response names the missing service interface.
        if (checkListService == null)
        {
            var badResult = new ServiceNotAvaliableResponse(nameof(ICheckListService));
            return FormatResponse(badResult, nameof(AddCheckList));
        }

        // The context carries the request data and the same cancellation token into the service
        // call.
        var callContext = ConfigureCallContext(_requestData, cancellationToken);

        var result = await checkListService
            .AddCheckListAsync(request, callContext)
            .ConfigureAwait(false);

        // When the service reports an error, only the error object is formatted, without the
        // action name, and the result wrapper itself is not passed on.
        if (result.Error != null)
        {
            return FormatResponse(result.Error);
        }

        // On success the whole result is formatted together with the action name.
        return FormatResponse(result, nameof(AddCheckList));
    }

    /// <summary>
    /// Get bookmark Checklist for given tenant code
    /// </summary>
    /// <response code="200">Bookmark checklist</response>
    /// <response code="404">Not found error</response>
    /// <response code="503">Service not available error</response>
    [HttpGet("{tenantCode}")]
    [ProducesResponseType(typeof(GenericListResponse<Models.CheckListData>), 200)]
    [ProducesResponseType(typeof(NotFoundResponse), 404)]
    [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
    public async Task<IActionResult> GetCheckListByTenantCode([FromRoute] string tenantCode, [FromQuery] int? offset = 0, [FromQuery] int? limit = 25, CancellationToken cancellationToken = default)
    {
        var checkListService = await _checkListServiceDiscovery
            .GetServiceAsync(cancellationToken)
            .ConfigureAwait(false);

        if (checkListService == null)
        {
            var badResult = new ServiceNotAvaliableResponse(nameof(ICheckListService));
            return FormatResponse(badResult, nameof(GetCheckListByTenantCode));
        }

        // Route and query values are packed into one request object. Offset and limit default to 0
        // and 25 when the query omits them, and their nullable values pass through unchanged; for
        // example, ?limit=10 gives Offset 0 and Limit 10.
        var request = new GetCheckListByTenantCodeRequest
        {
            Offset = offset,
            Limit = limit,
            TenantCode = tenantCode
        };

        var callContext = ConfigureCallContext(_requestData, cancellationToken);

        var result = await checkListService
            .GetCheckListByTenantCodeAsync(request, callContext)
            .ConfigureAwait(false);

        if (result.Error != null)
        {
            return FormatResponse(result.Error);
        }

        return FormatResponse(result, nameof(GetCheckListByTenantCode));
    }

    /// <summary>
    /// Get bookmark Checklist for given assignee and assignee type
    /// </summary>
    /// <response code="200">Bookmark checklist</response>
    /// <response code="404">Not found error</response>
    /// <response code="503">Service not available error</response>
    [HttpGet("{usedByType}/{usedById}")]
    [ProducesResponseType(typeof(GenericResponse<Models.CheckListData>), 200)]
    [ProducesResponseType(typeof(NotFoundResponse), 404)]
    [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
    public async Task<IActionResult> GetCheckListByAssigneeId([FromRoute] GetCheckListByAssigneeIdRequest request, CancellationToken cancellationToken = default)
    {

        // This route has two segments, so a path such as /user/42 binds here, while a single
        // segment binds to the tenant-code lookup. Both segments are bound from the route into the
        // request object.
        var checkListService = await _checkListServiceDiscovery
            .GetServiceAsync(cancellationToken)
            .ConfigureAwait(false);

        if (checkListService == null)
        {
            var badResult = new ServiceNotAvaliableResponse(nameof(ICheckListService));
            return FormatResponse(badResult, nameof(GetCheckListByAssigneeId));
        }
        var callContext = ConfigureCallContext(_requestData, cancellationToken);

        var result = await checkListService
            .GetCheckListByAssigneeIdAsync(request, callContext)
            .ConfigureAwait(false);

        if (result.Error != null)
        {
            return FormatResponse(result.Error);
        }

        return FormatResponse(result, nameof(GetCheckListByAssigneeId));
    }

    /// <summary>
    /// Update Checklist
    /// </summary>
    /// <response code="200">The Checklist was updated</response>
    /// <response code="404">Not found error</response>
    /// <response code="503">Service not available error</response>
    [HttpPut("{id}")]
    [ProducesResponseType(typeof(GenericResponse<Models.CheckListData>), 200)]
    [ProducesResponseType(typeof(NotFoundResponse), 404)]
    [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
    public async Task<IActionResult> UpdateCheckList([FromRoute] string id, [FromBody, Required] UpdateCheckListRequest request, CancellationToken cancellationToken = default)
    {
        var checkListService = await _checkListServiceDiscovery
            .GetServiceAsync(cancellationToken)
            .ConfigureAwait(false);

        if (checkListService == null)
        {
            var badResult = new ServiceNotAvaliableResponse(nameof(ICheckListService));
            return FormatResponse(badResult, nameof(UpdateCheckList));
        }

        var callContext = ConfigureCallContext(_requestData, cancellationToken);

        // The command takes its Id from the route, not the body, and renames the body's UsedById
        // and UsedByType to AssigneeId and AssigneeType. For example, a PUT to .../abc with
        // UsedById "u1" yields Id "abc" and AssigneeId "u1".
        var command = new UpdateCheckListRequestCommand
        {
            Id = id,
            AssigneeId = request.UsedById,
            AssigneeType = request.UsedByType,
            Bookmarks = request.Bookmarks,
            Name = request.Name
        };

        // The service receives the mapped command, not the raw request body.
        var result = await checkListService
            .UpdateCheckListAsync(command, callContext)
            .ConfigureAwait(false);

        if (result.Error != null)
        {
            return FormatResponse(result.Error);
        }

        return FormatResponse(result, nameof(UpdateCheckList));
    }

    /// <summary>
    /// Delete Checklist
    /// </summary>
    /// <response code="200">The Checklist was deleted</response>
    /// <response code="404">Not found error</response>
    /// <response code="503">Service not available error</response>
    [HttpDelete("{id}")]
    [ProducesResponseType(typeof(ObjectResponse<DeleteCheckListResponse>), 200)]
    [ProducesResponseType(typeof(NotFoundResponse), 404)]
    [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
    public async Task<IActionResult> DeleteCheckList([FromRoute] DeleteCheckListRequest request, CancellationToken cancellationToken = default)
    {
        var checkListService = await _checkListServiceDiscovery
            .GetServiceAsync(cancellationToken)
            .ConfigureAwait(false);

        if (checkListService == null)
        {
            var badResult = new ServiceNotAvaliableResponse(nameof(ICheckListService));
            return FormatResponse(badResult, nameof(DeleteCheckList));
        }

        var callContext = ConfigureCallContext(_requestData, cancellationToken);

        // The route-bound request object is passed straight to the service without being reshaped.
        var result = await checkListService
            .DeleteCheckListAsync(request, callContext)
            .ConfigureAwait(false);

        // Unlike the other actions here, there is no separate Error branch; the whole result is
        // handed to FormatResponse with the action name.
        return FormatResponse(result, nameof(DeleteCheckList));
    }
}
