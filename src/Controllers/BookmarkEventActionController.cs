/*
 * Exposes HTTP endpoints that list, update and delete bookmark event actions by passing each
 * request to an IBookmarkEventActionService found through discovery. Every action follows the same
 * order. It resolves the service for that request and returns a ServiceNotAvaliableResponse if
 * discovery yields null. It then builds a call context from the shared IRequestData and the
 * request's cancellation token, and calls the service. The list action turns query parameters into
 * a paged request and checks the response's Error itself. Update and delete hand the whole service
 * response to FormatResponse.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using CYVITIX.Bookmarking.Contract.Models.BookmarkEventActions;
using CYVITIX.Bookmarking.Contract.Services;
using CYVITIX.Service.Base.Controllers;
using CYVITIX.Service.Base.Models.Request;
using CYVITIX.Service.Base.Models.Responses;
using CYVITIX.Service.Base.Services.Context;
using CYVITIX.Service.Base.Services.Discovery;

namespace CYVITIX.Bookmarking.Contract.Controllers
{
    [Produces("application/json")]
    [Route("api/v1/bookmark-event-actions")]
    [Authorize]
    public class BookmarkEventActionController : ApiController
    {
        /// <summary>
        /// Not read directly by this controller; every action passes it to ConfigureCallContext for
        /// the downstream call.
        /// </summary>
        private readonly IRequestData _requestData;
        /// <summary>
        /// Holds the discovery wrapper rather than a service instance, so the service is looked up
        /// again on every request and a null lookup affects only that request.
        /// </summary>
        private readonly IDiscoverableService<IBookmarkEventActionService> _bookmarkEventActionServiceDiscovery;

        public BookmarkEventActionController(IRequestData requestData,
            ILogger<BookmarkEventActionController> logger,
            IDiscoverableService<IBookmarkEventActionService> bookmarkEventActionServiceDiscovery)
            : base(logger)
        {
            this._requestData = requestData;
            this._bookmarkEventActionServiceDiscovery = bookmarkEventActionServiceDiscovery;
        }

        [HttpGet]
        [ProducesResponseType(typeof(ObjectResponse<GetBookmarkEventActionsResponse>), 200)]
        [ProducesResponseType(typeof(NotFoundResponse), 404)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
        public async Task<IActionResult> GetBookmarkEventActions(
            [FromQuery] string? actionType = null,
            [FromQuery] string? status = null,
            [FromQuery] string? callId = null,
            [FromQuery] int offset = 0,
            [FromQuery] int limit = 10,
            CancellationToken cancellationToken = default)
        {
            // Discovery honours the request's cancellation token, so an aborted client request can
            // stop the lookup.
            IBookmarkEventActionService bookmarkEventActionService = await this._bookmarkEventActionServiceDiscovery.GetServiceAsync(cancellationToken)
                .ConfigureAwait(false);

            // A null service short-circuits the action before any request object is built; the
            // action name is passed along with the error.
            if (bookmarkEventActionService == null)
            {
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IBookmarkEventActionService)), nameof(GetBookmarkEventActions));
            }

            // The int-to-uint casts are unchecked by default, so a negative query value wraps:
            // offset=-1 becomes 4294967295. No range check is applied here; with no query keys the
            // page is offset 0, limit 10.
            GrpcPagedRequest pagination = new GrpcPagedRequest
            {
                Offset = (uint)offset,
                Limit = (uint)limit
            };

            // Filters the caller omits stay null on the request; pagination goes in through the
            // constructor, and the filters are set afterwards.
            GetBookmarkEventActionsRequest request = new GetBookmarkEventActionsRequest(pagination)
            {
                ActionType = actionType,
                Status = status,
                CallId = callId
            };

            var callContext = ConfigureCallContext(this._requestData, cancellationToken);

            GetBookmarkEventActionsResponse response = await bookmarkEventActionService.GetBookmarkEventActionsAsync(request, callContext)
                .ConfigureAwait(false);

            // Only this action inspects Error itself; a non-null error is formatted and the data
            // is discarded.
            if (response.Error != null)
            {
                return FormatResponse(response.Error);
            }

            // The success body is an anonymous object with exactly two JSON properties, data and
            // pagination, copied from the service response.
            return Ok(new
            {
                data = response.Data,
                pagination = response.Pagination
            });
        }

        [HttpPut("{id}")]
        [ProducesResponseType(typeof(ObjectResponse<UpdateBookmarkEventActionResponse>), 200)]
        [ProducesResponseType(typeof(NotFoundResponse), 404)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
        public async Task<IActionResult> UpdateBookmarkEventAction(
            [FromRoute] string id,
            [FromBody, Required] UpdateBookmarkEventActionRequest request,
            CancellationToken cancellationToken = default)
        {
            IBookmarkEventActionService bookmarkEventActionService = await this._bookmarkEventActionServiceDiscovery.GetServiceAsync(cancellationToken)
                .ConfigureAwait(false);

            if (bookmarkEventActionService == null)
            {
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IBookmarkEventActionService)), nameof(UpdateBookmarkEventAction));
            }

            var callContext = ConfigureCallContext(this._requestData, cancellationToken);
            // The route id overwrites any ActionId sent in the body, so the URL alone decides
            // which action is updated.
            request.ActionId = id;

            UpdateBookmarkEventActionResponse response = await bookmarkEventActionService.UpdateBookmarkEventActionAsync(request, callContext)
                .ConfigureAwait(false);

            // The full response, success or error, is handed to FormatResponse, which decides the
            // status code.
            return FormatResponse(response, nameof(UpdateBookmarkEventAction));
        }

        [HttpDelete("{id}")]
        [ProducesResponseType(typeof(ObjectResponse<DeleteBookmarkEventActionResponse>), 200)]
        [ProducesResponseType(typeof(NotFoundResponse), 404)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
        public async Task<IActionResult> DeleteBookmarkEventAction(
            [FromRoute] string id,
            CancellationToken cancellationToken = default)
        {
            IBookmarkEventActionService bookmarkEventActionService = await this._bookmarkEventActionServiceDiscovery.GetServiceAsync(cancellationToken)
                .ConfigureAwait(false);

            if (bookmarkEventActionService == null)
            {
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IBookmarkEventActionService)), nameof(DeleteBookmarkEventAction));
            }

            // Delete takes no body; the request carries only the route id.
            DeleteBookmarkEventActionRequest request = new DeleteBookmarkEventActionRequest
            {
                ActionId = id
            };

            var callContext = ConfigureCallContext(this._requestData, cancellationToken);

            DeleteBookmarkEventActionResponse response = await bookmarkEventActionService.DeleteBookmarkEventActionAsync(request, callContext)
                .ConfigureAwait(false);

            return FormatResponse(response, nameof(DeleteBookmarkEventAction));
        }
    }
}
