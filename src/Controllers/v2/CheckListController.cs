/*
 * Exposes checklist operations as versioned, authorized JSON HTTP endpoints by forwarding each
 * request to an ICheckListServiceV2 gRPC contract that is obtained through service discovery. Each
 * action follows the same path. It resolves the service, answers 503 when none is found, and
 * builds a call context from the current request data and cancellation token. It then invokes the
 * matching service method and turns the result into an HTTP response through the base class's
 * FormatResponse. Route and query values are copied into contract request objects without range
 * checks here. No state is kept between requests beyond the injected dependencies.
 */
using System.ComponentModel.DataAnnotations;
using Asp.Versioning;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using CYVITIX.Bookmarking.Contract.Models;
using CYVITIX.Bookmarking.Contract.Models.CheckListRequestResponse;
using CYVITIX.Bookmarking.Contract.Models.GenericResponses;
using CYVITIX.Bookmarking.Contract.Services;
using CYVITIX.Service.Base.Controllers;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;
using CYVITIX.Service.Base.Services.Context;
using CYVITIX.Service.Base.Services.Discovery;

namespace CYVITIX.Bookmarking.Contract.Controllers.v2
{
    /// <summary>
    /// Controller for managing checklists in the bookmarking system.
    /// </summary>
    [Produces("application/json")]
    [ApiVersion("2.0")]
    [Authorize]
    public class CheckListController : ApiController
    {
        /// <summary>
        /// Request-scoped data passed to ConfigureCallContext in every action to build the outgoing
        /// call context.
        /// </summary>
        private readonly IRequestData _requestData;
        /// <summary>
        /// Holds the discovery wrapper rather than the service itself. Each action asks it for an
        /// ICheckListServiceV2 instance and must handle a null result, which is how an unavailable
        /// service shows up here.
        /// </summary>
        private readonly IDiscoverableService<ICheckListServiceV2> _checkListServiceV2Discovery;

        /// <summary>
        /// The logger is handed only to the base ApiController; this class does no logging of its
        /// own.
        /// </summary>
        public CheckListController(IRequestData requestData, ILogger<CheckListController> logger, IDiscoverableService<ICheckListServiceV2> checkListServiceV2Discovery)
            : base(logger)
        {
            _requestData = requestData;
            _checkListServiceV2Discovery = checkListServiceV2Discovery;
        }

        /// <summary>
        /// Creates a checklist from the JSON body, which is forwarded to the service unchanged.
        /// </summary>
        [HttpPost]
        [ProducesResponseType(typeof(GenericResponse<CheckListData>), 200)]
        [ProducesResponseType(typeof(NotFoundResponse), 404)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
        public async Task<IActionResult> AddCheckList([FromBody] AddCheckListRequest request, CancellationToken cancellationToken = default)
        {
            // Resolved on every request rather than cached in a field, so each call uses whatever
            // the discovery returns at that moment.
            var checkListService = await _checkListServiceV2Discovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
            // Null means no service instance was obtained, so the action stops before any remote
            // call and answers with the 503 type declared above.
            if (checkListService == null)
            {
                // The contract name goes into the response body, and the action name is passed to
                // FormatResponse alongside it; every other action repeats this with its own name.
                return FormatResponse(
                    new ServiceNotAvaliableResponse("ICheckListServiceV2"),
                    nameof(AddCheckList)
                );
            }

            // Built only after the null check, so no context is made for a call that will not
            // happen. The HTTP request's cancellation token goes into this context, which is the
            // only cancellation input the service call gets here.
            ProtoBuf.Grpc.CallContext context = ConfigureCallContext(_requestData, cancellationToken);
            // The request body is passed to the service exactly as bound.
            var response = await checkListService.AddCheckListAsync(request, context)
                .ConfigureAwait(false);
            // A non-null Error marks a failure reported by the service. Checking it first keeps a
            // failed response from being formatted as a success.
            if (response.Error != null)
            {
                // Only the error object is formatted on this path, without the action name that
                // the other two paths pass.
                return FormatResponse(response.Error);
            }

            // Success path: the whole response, data included, is formatted together with the
            // action name.
            return FormatResponse(response, nameof(AddCheckList));
        }

        /// <summary>
        /// A single route segment binds the tenant code. The "call/{callId}" and assignee templates
        /// have two or more segments, so they never match this one.
        /// </summary>
        [HttpGet("{tenantCode}")]
        [ProducesResponseType(typeof(GenericListResponse<CheckListData>), 200)]
        [ProducesResponseType(typeof(NotFoundResponse), 404)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
        public async Task<IActionResult> GetCheckListByTenantCode(
            [FromRoute] string tenantCode,
            [FromQuery] int? offset = 0,
            [FromQuery] int? limit = 25,
            [FromQuery] string? searchTerm = null,
            [FromQuery] string? usedByType = null,
            CancellationToken cancellationToken = default)
        {
            var checkListService = await _checkListServiceV2Discovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
            if (checkListService == null)
            {
                return FormatResponse(
                    new ServiceNotAvaliableResponse("ICheckListServiceV2"),
                    nameof(GetCheckListByTenantCode)
                );
            }

            // Query values are copied straight in with no range check. Omitting both paging values
            // gives Offset 0 and Limit 25. A query such as ?limit=10&searchTerm=intro yields
            // Offset 0, Limit 10, SearchTerm "intro" and UsedByType null. Negative or very large
            // values reach the service unchanged.
            var request = new GetCheckListByTenantCodeRequest
            {
                Offset = offset,
                Limit = limit,
                TenantCode = tenantCode,
                SearchTerm = searchTerm,
                UsedByType = usedByType
            };

            ProtoBuf.Grpc.CallContext callContext = ConfigureCallContext(_requestData, cancellationToken);
            // Declared with its concrete list type, which matches the 200 response type advertised
            // on this action.
            GenericListResponse<CheckListData> response = await checkListService.GetCheckListByTenantCodeAsync(
                    request,
                    callContext
                )
                .ConfigureAwait(false);

            if (response.Error != null)
            {
                return FormatResponse(response.Error);
            }

            return FormatResponse(response, nameof(GetCheckListByTenantCode));
        }

        /// <summary>
        /// The two route segments bind to the usedByType and usedById of the request object. A path
        /// such as "call/123" does not land here, because ASP.NET Core routing ranks the literal
        /// "call" segment of GetCheckListsByCallId above a parameter segment.
        /// </summary>
        [HttpGet("{usedByType}/{usedById}")]
        [ProducesResponseType(typeof(GenericResponse<CheckListData>), 200)]
        [ProducesResponseType(typeof(NotFoundResponse), 404)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
        public async Task<IActionResult> GetCheckListByAssigneeId([FromRoute] GetCheckListByAssigneeIdRequest request, CancellationToken cancellationToken = default)
        {
            var checkListService = await _checkListServiceV2Discovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
            if (checkListService == null)
            {
                return FormatResponse(
                    new ServiceNotAvaliableResponse("ICheckListServiceV2"),
                    nameof(GetCheckListByAssigneeId)
                );
            }

            ProtoBuf.Grpc.CallContext context = ConfigureCallContext(_requestData, cancellationToken);
            // Returns a single checklist for the assignee, per the 200 type above.
            // GetCheckListsByAssignee takes the same request object but returns a list.
            var response = await checkListService.GetCheckListByAssigneeIdAsync(request, context)
                .ConfigureAwait(false);
            if (response.Error != null)
            {
                return FormatResponse(response.Error);
            }

            return FormatResponse(response, nameof(GetCheckListByAssigneeId));
        }

        /// <summary>
        /// Gets all checklists for an assignee.
        /// </summary>
        [HttpGet("{usedByType}/{usedById}/all")]
        [ProducesResponseType(typeof(GenericListResponse<CheckListData>), 200)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
        public async Task<IActionResult> GetCheckListsByAssignee([FromRoute] GetCheckListByAssigneeIdRequest request, CancellationToken cancellationToken = default)
        {
            var checkListService = await _checkListServiceV2Discovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
            if (checkListService == null)
            {
                return FormatResponse(
                    new ServiceNotAvaliableResponse("ICheckListServiceV2"),
                    nameof(GetCheckListsByAssignee)
                );
            }

            ProtoBuf.Grpc.CallContext context = ConfigureCallContext(_requestData, cancellationToken);
            // Uses the same request shape as the single-checklist lookup. Only the literal "/all"
            // segment routes a call here, and the service method chosen is what makes a list come
            // back.
            var response = await checkListService.GetCheckListsByAssigneeAsync(request, context)
                .ConfigureAwait(false);
            if (response.Error != null)
            {
                return FormatResponse(response.Error);
            }

            return FormatResponse(response, nameof(GetCheckListsByAssignee));
        }

        /// <summary>
        /// Gets all bookmark rules allowed for an assignee.
        /// </summary>
        [HttpGet("{usedByType}/{usedById}/rules")]
        [ProducesResponseType(typeof(GenericListResponse<Models.BookmarkTemplateData>), 200)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
        public async Task<IActionResult> GetCheckListAllowedRules([FromRoute] GetCheckListByAssigneeIdRequest request, CancellationToken cancellationToken = default)
        {
            var checkListService = await _checkListServiceV2Discovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
            if (checkListService == null)
            {
                return FormatResponse(
                    new ServiceNotAvaliableResponse("ICheckListServiceV2"),
                    nameof(GetCheckListAllowedRules)
                );
            }

            ProtoBuf.Grpc.CallContext context = ConfigureCallContext(_requestData, cancellationToken);
            // Takes the same assignee request but asks for the bookmark rules allowed for that
            // assignee. These come back as bookmark template data, not checklists.
            var response = await checkListService.GetCheckListAllowedRulesAsync(request, context)
                .ConfigureAwait(false);
            if (response.Error != null)
            {
                return FormatResponse(response.Error);
            }

            return FormatResponse(response, nameof(GetCheckListAllowedRules));
        }

        /// <summary>
        /// Gets all checklists attached to a bookmark call by call ID.
        /// </summary>
        /// <remarks>
        /// This endpoint retrieves all checklists that are associated with a specific bookmark call.
        /// 
        /// **Common use cases:**
        /// - Get checklists for a call to display to agents for agent assistance
        /// - Query checklist assignments for call analysis and quality management
        /// - Retrieve checklist data for reporting and compliance tracking
        /// </remarks>
        /// <returns>OK response containing a list of checklists</returns>
        [HttpGet("call/{callId}")]
        [ProducesResponseType(typeof(GenericListResponse<CheckListData>), 200)]
        [ProducesResponseType(typeof(NotFoundResponse), 404)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
        public async Task<IActionResult> GetCheckListsByCallId(
            [FromRoute] string callId,
            CancellationToken cancellationToken = default)
        {
            var checkListService = await _checkListServiceV2Discovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
            if (checkListService == null)
            {
                return FormatResponse(
                    new ServiceNotAvaliableResponse("ICheckListServiceV2"),
                    nameof(GetCheckListsByCallId)
                );
            }

            ProtoBuf.Grpc.CallContext context = ConfigureCallContext(_requestData, cancellationToken);
            // The route value is wrapped in a contract request object because the service method
            // takes a request type, not a bare string.
            var request = new GetCheckListByCallIdRequest { CallId = callId };
            var response = await checkListService.GetCheckListsByCallIdAsync(request, context)
                .ConfigureAwait(false);
            if (response.Error != null)
            {
                return FormatResponse(response.Error);
            }

            return FormatResponse(response, nameof(GetCheckListsByCallId));
        }

        /// <summary>
        /// The id comes from the route and everything else from the body. [Required] makes a
        /// missing body a model-validation error.
        /// </summary>
        [HttpPut("{id}")]
        [ProducesResponseType(typeof(GenericResponse<CheckListData>), 200)]
        [ProducesResponseType(typeof(NotFoundResponse), 404)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
        public async Task<IActionResult> UpdateCheckList(
            [FromRoute] string id,
            [FromBody][Required] UpdateCheckListRequest request,
            CancellationToken cancellationToken = default
        )
        {
            var checkListService = await _checkListServiceV2Discovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
            if (checkListService == null)
            {
                return FormatResponse(
                    new ServiceNotAvaliableResponse("ICheckListServiceV2"),
                    nameof(UpdateCheckList)
                );
            }

            ProtoBuf.Grpc.CallContext context = ConfigureCallContext(_requestData, cancellationToken);
            // Maps the HTTP shape onto the service command. The route id becomes Id, UsedById and
            // UsedByType become AssigneeId and AssigneeType, and Bookmarks, Name and OrderIndex
            // are copied as is. Because Id is taken only from the route, the route decides which
            // checklist is updated.
            var updateRequest = new UpdateCheckListRequestCommand
            {
                Id = id,
                AssigneeId = request.UsedById,
                AssigneeType = request.UsedByType,
                Bookmarks = request.Bookmarks,
                Name = request.Name,
                OrderIndex = request.OrderIndex
            };
            // The service receives this command, not the raw body.
            var response = await checkListService.UpdateCheckListAsync(updateRequest, context)
                .ConfigureAwait(false);
            if (response.Error != null)
            {
                return FormatResponse(response.Error);
            }

            return FormatResponse(response, nameof(UpdateCheckList));
        }

        /// <summary>
        /// The id route value binds into the properties of the request object.
        /// </summary>
        [HttpDelete("{id}")]
        [ProducesResponseType(typeof(ObjectResponse<DeleteCheckListResponse>), 200)]
        [ProducesResponseType(typeof(NotFoundResponse), 404)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
        public async Task<IActionResult> DeleteCheckList(
            [FromRoute] DeleteCheckListRequest request,
            CancellationToken cancellationToken = default)
        {
            var checkListService = await _checkListServiceV2Discovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
            if (checkListService == null)
            {
                return FormatResponse(
                    new ServiceNotAvaliableResponse("ICheckListServiceV2"),
                    nameof(DeleteCheckList)
                );
            }

            ProtoBuf.Grpc.CallContext context = ConfigureCallContext(_requestData, cancellationToken);
            var response = await checkListService.DeleteCheckListAsync(request, context)
                .ConfigureAwait(false);
            // The response is formatted directly, with no separate branch on an Error field as in
            // the other actions.
            return FormatResponse(response, nameof(DeleteCheckList));
        }
    }
}
