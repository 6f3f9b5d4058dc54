/*
 * Serves a version 2.0 POST endpoint under api/v2/bookmark that passes the latest bookmark click
 * to a bookmark service found through discovery. The action resolves the service and returns a
 * service-not-available response when none is found. Otherwise it builds a call context from the
 * injected request data and the cancellation token, calls the service and formats its result.
 */
using System.ComponentModel.DataAnnotations;
using Asp.Versioning;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using CYVITIX.Bookmarking.Contract.Models.Bookmark;
using CYVITIX.Bookmarking.Contract.Services;
using CYVITIX.Service.Base.Controllers;
using CYVITIX.Service.Base.Models.Responses;
using CYVITIX.Service.Base.Services.Context;
using CYVITIX.Service.Base.Services.Discovery;

namespace CYVITIX.Bookmarking.Contract.Controllers.v2
{
    /// <summary>
    /// V2 Bookmark Controller for creating bookmark button for a scenario, steps and executions
    /// </summary>
    [Produces("application/json")]
    [ApiVersion("2.0")]
    [Route("api/v2/bookmark")]
    [Authorize]
    public class BookmarkController : ApiController
    {
        private readonly IRequestData _requestData;

        /// <summary>
        /// This handle is queried on each request, so whether the service is available is decided
        /// per call.
        /// </summary>
        private readonly IDiscoverableService<IBookmarkService> _bookmarkServiceServiceDiscovery;
        public BookmarkController(IRequestData requestData, ILogger<BookmarkController> logger, IDiscoverableService<IBookmarkService> bookmarkServiceServiceDiscovery) : base(logger)
        {
            _requestData = requestData;
            _bookmarkServiceServiceDiscovery = bookmarkServiceServiceDiscovery;

        }

        /// <summary>
        /// Process latest bookmark clicked
        /// </summary>
        /// <response code="200">Bookmark processed</response>
        /// <response code="404">Not found error</response>
        /// <response code="503">Service not available error</response>
        [HttpPost]
        [ProducesResponseType(typeof(ObjectResponse<Models.Bookmark.ProcessBookmarkResponse>), 200)]
        [ProducesResponseType(typeof(NotFoundResponse), 404)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
        public async Task<IActionResult> ProcessLatestBookmark([FromBody, Required] ProcessLatestBookmarkRequest request, CancellationToken cancellationToken = default)
        {

            // The lookup comes first, so no call context is built when the service is absent; it
            // uses the request's cancellation token.
            var bookmarkService = await _bookmarkServiceServiceDiscovery
                                        .GetServiceAsync(cancellationToken)
                                        .ConfigureAwait(false);
            if (bookmarkService == null)
            {
                var badResult = new ServiceNotAvaliableResponse(nameof(IBookmarkService));
                return FormatResponse(badResult, nameof(ProcessLatestBookmark));
            }
            // The context bundles the request data with the same cancellation token for the
            // service call.
            var callContext = ConfigureCallContext(_requestData, cancellationToken);
            var result = await bookmarkService.ProcessLatestBookmarkAsync(request, callContext).ConfigureAwait(false);
            // There is no separate Error branch here as there is in the checklist actions; the
            // whole result is formatted with the action name.
            return FormatResponse(result, nameof(ProcessLatestBookmark));
        }
    }
}
