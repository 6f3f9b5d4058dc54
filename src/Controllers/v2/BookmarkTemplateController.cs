/*
 * Serves a version 2.0 POST endpoint under api/v2/bookmarktemplate that creates bookmark templates
 * through a template service found by discovery. The single action resolves the service and
 * returns a service-not-available response naming the template service interface when none is
 * found. Otherwise it builds a call context from the injected request data and the cancellation
 * token, calls the V2 creation method and formats its result.
 */
using System.ComponentModel.DataAnnotations;
using Asp.Versioning;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using CYVITIX.Bookmarking.Contract.Models.BookmarkTemplates;
using CYVITIX.Bookmarking.Contract.Services;
using CYVITIX.Service.Base.Controllers;
using CYVITIX.Service.Base.Models.Responses;
using CYVITIX.Service.Base.Services.Context;
using CYVITIX.Service.Base.Services.Discovery;

namespace CYVITIX.Bookmarking.Contract.Controllers.v2
{
    /// <summary>
    /// V2 Bookmark Template Controller for creating bookmark templates
    /// </summary>
    [Produces("application/json")]
    [ApiVersion("2.0")]
    [Route("api/v2/bookmarktemplate")]
    [Authorize]
    public class BookmarkTemplateController : ApiController
    {
         private readonly IRequestData _requestData;

        /// <summary>
        /// Despite its name, this field holds discovery for the template service, not the bookmark
        /// service, and the local variable in the action follows the same naming.
        /// </summary>
        private readonly IDiscoverableService<IBookmarkTemplateService> _bookmarkServiceServiceDiscovery;
        public BookmarkTemplateController(IRequestData requestData, ILogger<BookmarkTemplateController> logger, IDiscoverableService<IBookmarkTemplateService> bookmarkServiceServiceDiscovery) : base(logger)
        {
            _requestData = requestData;
            _bookmarkServiceServiceDiscovery = bookmarkServiceServiceDiscovery;

        }

        /// <summary>
        /// Create Bookmark Template
        /// </summary>
        /// <response code="200">Bookmark created</response>
        /// <response code="404">Not found error</response>
        /// <response code="503">Service not available error</response>
        [HttpPost]
        [ProducesResponseType(typeof(ObjectResponse<CreateBookmarkTemplatesResponse>), 200)]
        [ProducesResponseType(typeof(NotFoundResponse), 404)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
        public async Task<IActionResult> CreateBookmarkTemplate([FromBody, Required] CreateBookmarkTemplatesRequestV2 request, CancellationToken cancellationToken = default)
        {
            var bookmarkService = await _bookmarkServiceServiceDiscovery
                .GetServiceAsync(cancellationToken)
                .ConfigureAwait(false);

            // Null means no template service could be found, and the action returns before any
            // call context is built.
            if (bookmarkService == null)
            {
                var badResult = new ServiceNotAvaliableResponse(nameof(IBookmarkTemplateService));
                return FormatResponse(badResult, nameof(CreateBookmarkTemplate));
            }

            var callContext = ConfigureCallContext(_requestData, cancellationToken);

            // The V2 request type goes unchanged to the V2 creation method, together with the
            // context carrying the request data and cancellation token.
            var result = await bookmarkService.CreateBookmarkTemplateV2Async(request, callContext).ConfigureAwait(false);
            
            // There is no separate Error branch here; the whole result is formatted with the
            // action name.
            return FormatResponse(result, nameof(CreateBookmarkTemplate));
        }
    }
}
