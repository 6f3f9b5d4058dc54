/*
 * An ASP.NET Core REST controller that serves bookmark rules: create, batch import from an
 * uploaded CSV file, update, delete, fetch by id, paged listing and the triggered-bookmarks
 * lookup. Each action resolves IBookmarkRuleService through the discovery wrapper on every
 * request. If no instance is available, the action answers with a ServiceNotAvaliableResponse and
 * does nothing else. Otherwise it builds a CallContext from the request data and the cancellation
 * token, calls the matching service method and turns the result into an HTTP result with the base
 * class formatters. The batch action parses and checks the file before it looks up the service, so
 * a bad file is rejected without any remote call.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Microsoft.AspNetCore.Http;
using CYVITIX.Bookmarking.Contract.Models.BookmarkRules;
using CYVITIX.Bookmarking.Contract.Models;
using CYVITIX.Bookmarking.Contract.Services;
using CYVITIX.Service.Base.Controllers;
using ProtoBuf.Grpc;
using System.ComponentModel.DataAnnotations;
using CYVITIX.Service.Base.Models.Request;
using CYVITIX.Service.Base.Models.Responses;
using CYVITIX.Service.Base.Services.Context;
using CYVITIX.Service.Base.Services.Discovery;

namespace CYVITIX.Bookmarking.Contract.Controllers
{
    /// <summary>
    /// Because [Authorize] is on the class, every action needs an authenticated caller, and all
    /// routes hang off api/v1/bookmarkrule.
    /// </summary>
    [Produces("application/json")]
    [Route("api/v1/bookmarkrule")]
    [Authorize]
    public class BookmarkRuleController : ApiController
    {
        /// <summary>
        /// This is the row cap that CreateBulkBookmarkRules hands to BookmarkRuleMapping.ParseAsync
        /// for each uploaded file. How a file over the cap is reported is decided there.
        /// </summary>
        private const int MaxBulkRows = 500;
        /// <summary>
        /// This is the per-request data that every action passes to ConfigureCallContext, so the
        /// downstream service call carries the caller's request information.
        /// </summary>
        private readonly IRequestData _requestData;

        /// <summary>
        /// The service is held as a discovery wrapper rather than a direct reference, so each
        /// action checks for an available instance on each request instead of once at construction.
        /// </summary>
        private readonly IDiscoverableService<IBookmarkRuleService> _bookmarkRuleServiceDiscovery;

        /// <summary>
        /// The logger goes to the ApiController base, which the FormatResponse helpers come from.
        /// </summary>
        public BookmarkRuleController(IRequestData requestData, ILogger<BookmarkRuleController> logger, IDiscoverableService<IBookmarkRuleService> bookmarkRuleServiceDiscovery) : base(logger)
        {
            _requestData = requestData;

            _bookmarkRuleServiceDiscovery = bookmarkRuleServiceDiscovery;
        }

        /// <summary>
        /// Creates Bookmark Rule
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        [HttpPost]
        [ProducesResponseType(typeof(ObjectResponse<CreateBookmarkRuleResponse>), 200)]
        [ProducesResponseType(typeof(NotFoundResponse), 404)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
        public async Task<IActionResult> CreateBookmarkRule([FromBody][Required] CreateBookmarkRuleRequest request, CancellationToken cancellationToken = default)
        {
            // Discovery may return null when no instance of the bookmark rule service can be
            // reached. The null check below relies on that.
            IBookmarkRuleService? bookmarkRuleService = await _bookmarkRuleServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);

            // When no service is found, the action stops here and returns a service-unavailable
            // response, declared as 503, named after the missing interface and the action.
            if (bookmarkRuleService == null)
            {
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IBookmarkRuleService)), nameof(CreateBookmarkRule));
            }

            // The context carries both the request data and the cancellation token, so aborting
            // the HTTP request can also cancel the downstream call.
            CallContext context = ConfigureCallContext(_requestData, cancellationToken);
            CreateBookmarkRuleResponse response = await bookmarkRuleService.CreateBookmarkRuleAsync(request, context).ConfigureAwait(false);

            return FormatResponse(response, nameof(CreateBookmarkRule));
        }

        /// <summary>
        /// Creates multiple Bookmark Rules
        /// </summary>
        /// <param name="bookmarkRules"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        [HttpPost("batch")]
        [ProducesResponseType(typeof(ObjectResponse<BulkBookmarkRulesResponse>), 200)]
        [ProducesResponseType(400)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
        public async Task<IActionResult> CreateBulkBookmarkRules(IFormFile bookmarkRules, CancellationToken cancellationToken = default)
        {
            // A request without the form field binds bookmarkRules as null, and an empty upload
            // has Length 0. Both get a plain-text 400, which differs in shape from the JSON error
            // body that BulkErrorResult produces.
            if (bookmarkRules == null || bookmarkRules.Length == 0)
            {
                return BadRequest("File not provided or empty");
            }

            // await using disposes the upload stream when the method returns, so it stays open
            // through the parse and the service call.
            await using var csv = bookmarkRules.OpenReadStream();
            // ParseAsync returns the parsed rows together with a list of per-row errors, and the
            // next check reads only the errors.
            var (rows, parseErrors) = await BookmarkRuleMapping.ParseAsync(csv, MaxBulkRows, cancellationToken).ConfigureAwait(false);
            // A single parse error rejects the whole file. No rows are sent to the service, so a
            // batch is never partly imported because of bad input.
            if (parseErrors.Count > 0)
            {
                return BulkErrorResult(parseErrors);
            }

            // The service is looked up only after parsing succeeds, so malformed uploads cost no
            // discovery or remote call.
            IBookmarkRuleService? bookmarkRuleService = await _bookmarkRuleServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
            if (bookmarkRuleService == null)
            {
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IBookmarkRuleService)), nameof(CreateBulkBookmarkRules));
            }

            CallContext context = ConfigureCallContext(_requestData, cancellationToken);
            var response = await bookmarkRuleService.CreateBulkBookmarkRulesAsync(new CreateBulkBookmarkRuleRequestCommand { BookmarkRules = rows }, context).ConfigureAwait(false);
            // Success is returned only when the service answered and set IsSuccess. A null
            // response or a failed one becomes a 400 carrying the service's error list; for a null
            // response, response?.ListOfErrors is null, so the body holds an empty list.
            return response != null && response.IsSuccess
                ? FormatResponse(response, nameof(CreateBulkBookmarkRules))
                : BulkErrorResult(response?.ListOfErrors);
        }

        /// <summary>
        /// This builds a 400 body with IsSuccess false and ListOfErrors, turning a null list into
        /// an empty one so clients always get an array. It bypasses FormatResponse and is used for
        /// both parse failures and service failures.
        /// </summary>
        private ObjectResult BulkErrorResult(List<BulkBookmarkRuleResponseData>? errors)
            => StatusCode(400, new { IsSuccess = false, ListOfErrors = errors ?? new List<BulkBookmarkRuleResponseData>() });

        /// <summary>
        /// Updates Bookmark Rule
        /// </summary>
        /// <param name="id"></param>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        [HttpPut("{id}")]
        [ProducesResponseType(typeof(ObjectResponse<UpdateBookmarkRuleResponse>), 200)]
        [ProducesResponseType(typeof(NotFoundResponse), 404)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
        public async Task<IActionResult> UpdateBookmarkRule([FromRoute] string id, [FromBody][Required] UpdateBookmarkRuleRequest request, CancellationToken cancellationToken = default)
        {
            IBookmarkRuleService? bookmarkRuleService = await _bookmarkRuleServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);

            if (bookmarkRuleService == null)
            {
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IBookmarkRuleService)), nameof(UpdateBookmarkRule));
            }

            CallContext context = ConfigureCallContext(_requestData, cancellationToken);
            // The route id overwrites any Id sent in the body, so the URL decides which rule
            // changes. For example, PUT api/v1/bookmarkrule/abc with a body Id of xyz sends abc to
            // the service.
            request.Id = id;
            UpdateBookmarkRuleResponse response = await bookmarkRuleService.UpdateBookmarkRuleAsync(request, context).ConfigureAwait(false);
            return FormatResponse(response, nameof(UpdateBookmarkRule));
        }

        /// <summary>
        /// Deletes Bookmark Rule
        /// </summary>
        /// <param name="id"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        [HttpDelete("{id}")]
        [ProducesResponseType(typeof(ObjectResponse<DeleteBookmarkRuleResponse>), 200)]
        [ProducesResponseType(typeof(NotFoundResponse), 404)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
        public async Task<IActionResult> DeleteBookmarkRule([FromRoute] string id, CancellationToken cancellationToken = default)
        {
            IBookmarkRuleService? bookmarkRuleService = await _bookmarkRuleServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);

            if (bookmarkRuleService == null)
            {
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IBookmarkRuleService)), nameof(DeleteBookmarkRule));
            }

            CallContext context = ConfigureCallContext(_requestData, cancellationToken);
            // Delete has no body, so the service request is built from the route id alone.
            var request = new DeleteBookmarkRuleRequest { Id = id };
            DeleteBookmarkRuleResponse response = await bookmarkRuleService.DeleteBookmarkRuleAsync(request, context).ConfigureAwait(false);

            return FormatResponse(response, nameof(DeleteBookmarkRule));
        }

        /// <summary>
        /// Gets Bookmark Rule By Id
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        [HttpGet("{id}")]
        [ProducesResponseType(typeof(ObjectResponse<GetBookmarkRuleByIdResponse>), 200)]
        [ProducesResponseType(typeof(NotFoundResponse), 404)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
        public async Task<IActionResult> GetBookmarkRuleById([FromRoute] GetBookmarkRuleByIdRequest request, CancellationToken cancellationToken = default)
        {
            // This is the same availability check as the other actions; the route-bound request is
            // not used until a service is found.
            IBookmarkRuleService? bookmarkRuleService = await _bookmarkRuleServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);

            if (bookmarkRuleService == null)
            {
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IBookmarkRuleService)), nameof(GetBookmarkRuleById));
            }

            CallContext context = ConfigureCallContext(_requestData, cancellationToken);
            // The whole request object is bound from the route values, so its fields come from the
            // {id} segment.
            GetBookmarkRuleByIdResponse response = await bookmarkRuleService.GetBookmarkRuleByIdAsync(request, context).ConfigureAwait(false);
            return FormatResponse(response, nameof(GetBookmarkRuleById));
        }

        /// <summary>
        /// Gets List Of Bookmark Rules
        /// </summary>
        /// <param name="pagedData"></param>
        /// <param name="searchTerm"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        [HttpGet]
        [ProducesResponseType(typeof(PagedListResponse<BookmarkRuleData>), 200)]
        [ProducesResponseType(typeof(NotFoundResponse), 404)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
        public async Task<IActionResult> GetAllBookmarkRules([FromQuery] GrpcPagedRequest pagedData, [FromQuery] string searchTerm, [FromQuery] bool? onlyInactive, [FromQuery] string ruleType, [FromQuery] bool? onlyFavorites, [FromQuery] string userId , [FromQuery] string teamId, [FromQuery] bool excludeAssignedToTeam  = false, CancellationToken cancellationToken = default)
        {
            IBookmarkRuleService? bookmarkRuleService = await _bookmarkRuleServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);

            if (bookmarkRuleService == null)
            {
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IBookmarkRuleService)), nameof(GetAllBookmarkRules));
            }

            CallContext context = ConfigureCallContext(_requestData, cancellationToken);
            // Query values are copied as bound. The nullable flags stay null when absent, so the
            // service can tell "not given" from false, while excludeAssignedToTeam falls back to
            // false.
            var request = new GetAllBookmarkRulesRequest(pagedData){ SearchTerm = searchTerm, OnlyInactive = onlyInactive, RuleType = ruleType, OnlyFavorites = onlyFavorites, UserId = userId, TeamId = teamId, ExcludeAssignedToTeam = excludeAssignedToTeam };
            GetAllBookmarkRulesResponse response = await bookmarkRuleService.GetAllBookmarkRulesAsync(request, context).ConfigureAwait(false);

            // The listing goes through FormatPagedListResponse rather than FormatResponse, so its
            // result is shaped as a paged list.
            return FormatPagedListResponse(response, nameof(GetAllBookmarkRules));
        }

        /// <summary>
        /// Gets triggered bookmarks from events
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        [HttpGet("triggered-bookmarks")]
        [ProducesResponseType(typeof(ObjectResponse<GetTriggeredBookmarksFromEventsResponse>), 200)]
        [ProducesResponseType(typeof(UnauthorizedResponse), 401)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
        public async Task<IActionResult> GetTriggeredBookmarksFromEvents([FromQuery] GetTriggeredBookmarksFromEventsRequest request, CancellationToken cancellationToken = default)
        {
            // The triggered-bookmarks lookup follows the same discovery and context pattern as the
            // other actions.
            IBookmarkRuleService? bookmarkRuleService = await _bookmarkRuleServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);

            if (bookmarkRuleService == null)
            {
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IBookmarkRuleService)), nameof(GetTriggeredBookmarksFromEvents));
            }

            CallContext context = ConfigureCallContext(_requestData, cancellationToken);
            // The request object is bound from the query string and passed to the service
            // unchanged.
            GetTriggeredBookmarksFromEventsResponse response = await bookmarkRuleService.GetTriggeredBookmarksFromEventsAsync(request, context).ConfigureAwait(false);

            return FormatResponse(response, nameof(GetTriggeredBookmarksFromEvents));
        }
    }
}
