/*
 * Exposes HTTP endpoints for bookmark creation questions: listing, creating, updating and deleting
 * questions, saving answers in bulk, reading a user's questionnaire and fetching trigger hints.
 * Each call is passed to an IBookmarkQuestionService found through discovery. Every action
 * resolves the service for that request and answers with a ServiceNotAvaliableResponse naming the
 * action when discovery returns null. It then builds a call context from the shared IRequestData
 * and the cancellation token, calls the matching service method and hands the result to
 * FormatResponse; the question list uses FormatPagedListResponse instead. Body models pass through
 * unchanged. Where inputs come from the route or query, the controller builds the request itself,
 * or patches the body's Id from the route on update.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using CYVITIX.Bookmarking.Contract.Models.BookmarkQuestion;
using CYVITIX.Bookmarking.Contract.Services;
using CYVITIX.Service.Base.Controllers;
using CYVITIX.Service.Base.Models.Request;
using CYVITIX.Service.Base.Models.Responses;
using CYVITIX.Service.Base.Services.Context;
using CYVITIX.Service.Base.Services.Discovery;

namespace CYVITIX.Bookmarking.Contract.Controllers
{
    /// <summary>
    /// Single-item routes use the singular "question" segment, while the collection routes use
    /// "questions" and "answers"; all sit under one prefix and require an authenticated caller.
    /// </summary>
    [Produces("application/json")]
    [Route("api/v1/bookmark-question")]
    [Authorize]
    public class BookmarkQuestionController : ApiController
    {
        /// <summary>
        /// Only forwarded to ConfigureCallContext; no action reads it directly.
        /// </summary>
        private readonly IRequestData _requestData;
        /// <summary>
        /// A discovery wrapper, not a service, so each request performs its own lookup and a failed
        /// lookup affects only that request.
        /// </summary>
        private readonly IDiscoverableService<IBookmarkQuestionService> _bookmarkQuestionServiceDiscovery;

        public BookmarkQuestionController (IRequestData requestData,
            ILogger<BookmarkQuestionController> logger,
            IDiscoverableService<IBookmarkQuestionService> bookmarkQuestionServiceDiscovery)
        : base(logger)
        {
            this._requestData = requestData;
            this._bookmarkQuestionServiceDiscovery = bookmarkQuestionServiceDiscovery;
        }

        [HttpGet("questions")]
        [ProducesResponseType(typeof(PagedListResponse<BookmarkCreationQuestionData>), 200)]
        [ProducesResponseType(typeof(UnauthorizedResponse), 401)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
        public async Task<IActionResult> GetBookmarkCreationQuestions([FromQuery] GrpcPagedRequest pagedData,
            [FromQuery] bool? onlyActive,
            [FromQuery] string tenantCode,
            CancellationToken cancellationToken = default)
        {
            IBookmarkQuestionService bookmarkQuestionService = await this._bookmarkQuestionServiceDiscovery.GetServiceAsync(cancellationToken)
                .ConfigureAwait(false);

            // Checked before any request object is built, so an unavailable service costs no
            // further work.
            if (bookmarkQuestionService == null)
            {
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IBookmarkQuestionService)), nameof(GetBookmarkCreationQuestions));
            }

            // The context and the request object do not depend on each other; the context is only
            // consumed by the service call below.
            var callContext = ConfigureCallContext(this._requestData, cancellationToken);

            // Paging goes in through the constructor; the filter values are copied onto the
            // request exactly as bound, nulls included.
            GetBookmarkCreationQuestionsRequest request = new GetBookmarkCreationQuestionsRequest(pagedData)
            {
                OnlyActive = onlyActive,
                TenantCode = tenantCode
            };

            GetBookmarkCreationQuestionsResponse response = await bookmarkQuestionService.GetBookmarkCreationQuestionsAsync(request, callContext)
                .ConfigureAwait(false);

            // This is the only action here that uses the paged formatter, matching the
            // PagedListResponse shape declared for status 200.
            return FormatPagedListResponse(response, nameof(GetBookmarkCreationQuestions));
        }

        [HttpPost("question")]
        [ProducesResponseType(typeof(ObjectResponse<CreateBookmarkCreationQuestionResponse>), 200)]
        [ProducesResponseType(typeof(UnauthorizedResponse), 401)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
        public async Task<IActionResult> CreateBookmarkCreationQuestion([FromBody, Required] CreateBookmarkCreationQuestionRequest request,
            CancellationToken cancellationToken = default)
        {
            IBookmarkQuestionService bookmarkQuestionService = await this._bookmarkQuestionServiceDiscovery.GetServiceAsync(cancellationToken)
                .ConfigureAwait(false);

            if (bookmarkQuestionService == null)
            {
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IBookmarkQuestionService)), nameof(CreateBookmarkCreationQuestion));
            }

            var callContext = ConfigureCallContext(this._requestData, cancellationToken);

            CreateBookmarkCreationQuestionResponse response = await bookmarkQuestionService.CreateBookmarkCreationQuestionAsync(request, callContext)
                .ConfigureAwait(false);

            // Service errors and successes both go through FormatResponse; the controller does not
            // inspect the response itself.
            return FormatResponse(response, nameof(CreateBookmarkCreationQuestion));
        }

        [HttpPut("question/{id}")]
        [ProducesResponseType(typeof(ObjectResponse<CreateBookmarkCreationQuestionResponse>), 200)]
        [ProducesResponseType(typeof(UnauthorizedResponse), 401)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
        public async Task<IActionResult> UpdateBookmarkCreationQuestion([FromRoute] string id,
            [FromBody, Required] UpdateBookmarkCreationQuestionRequest request,
            CancellationToken cancellationToken = default)
        {
            IBookmarkQuestionService bookmarkQuestionService = await this._bookmarkQuestionServiceDiscovery.GetServiceAsync(cancellationToken)
                .ConfigureAwait(false);

            if (bookmarkQuestionService == null)
            {
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IBookmarkQuestionService)), nameof(UpdateBookmarkCreationQuestion));
            }

            var callContext = ConfigureCallContext(this._requestData, cancellationToken);

            // The route id overwrites any Id in the body, so a body naming a different question
            // cannot redirect the update.
            request.Id = id;

            // The update returns the same response type as create, so both endpoints produce the
            // same JSON shape.
            CreateBookmarkCreationQuestionResponse response = await bookmarkQuestionService.UpdateBookmarkCreationQuestionAsync(request, callContext)
                .ConfigureAwait(false);

            return FormatResponse(response, nameof(UpdateBookmarkCreationQuestion));
        }

        [HttpDelete("question/{id}")]
        [ProducesResponseType(typeof(ObjectResponse<DeleteBookmarkCreationQuestionResponse>), 200)]
        [ProducesResponseType(typeof(UnauthorizedResponse), 401)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
        public async Task<IActionResult> DeleteBookmarkCreationQuestion([FromRoute] string id,
            CancellationToken cancellationToken = default)
        {
            IBookmarkQuestionService bookmarkQuestionService = await this._bookmarkQuestionServiceDiscovery.GetServiceAsync(cancellationToken)
                .ConfigureAwait(false);

            if (bookmarkQuestionService == null)
            {
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IBookmarkQuestionService)), nameof(DeleteBookmarkCreationQuestion));
            }

            var callContext = ConfigureCallContext(this._requestData, cancellationToken);

            // Delete has no body; the request carries only the route id.
            DeleteBookmarkCreationQuestionRequest request = new DeleteBookmarkCreationQuestionRequest
            {
                Id = id
            };

            DeleteBookmarkCreationQuestionResponse response = await bookmarkQuestionService.DeleteBookmarkCreationQuestionAsync(request, callContext)
                .ConfigureAwait(false);

            return FormatResponse(response, nameof(DeleteBookmarkCreationQuestion));
        }

        [HttpPost("answers")]
        [ProducesResponseType(typeof(ObjectResponse<CreateBulkBookmarkCreationAnswersResponse>), 200)]
        [ProducesResponseType(typeof(UnauthorizedResponse), 401)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
        public async Task<IActionResult> CreateBulkBookmarkCreationAnswers([FromBody, Required] CreateBulkBookmarkCreationAnswersRequest request,
            CancellationToken cancellationToken = default)
        {
            IBookmarkQuestionService bookmarkQuestionService = await this._bookmarkQuestionServiceDiscovery.GetServiceAsync(cancellationToken)
                .ConfigureAwait(false);

            if (bookmarkQuestionService == null)
            {
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IBookmarkQuestionService)), nameof(CreateBulkBookmarkCreationAnswers));
            }

            var callContext = ConfigureCallContext(this._requestData, cancellationToken);

            CreateBulkBookmarkCreationAnswersResponse response = await bookmarkQuestionService.CreateBulkBookmarkCreationAnswersAsync(request, callContext)
                .ConfigureAwait(false);

            return FormatResponse(response, nameof(CreateBulkBookmarkCreationAnswers));
        }

        [HttpGet("questionnaire")]
        [ProducesResponseType(typeof(ObjectResponse<GetQuestionsWithAnswersResponse>), 200)]
        [ProducesResponseType(typeof(UnauthorizedResponse), 401)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
        public async Task<IActionResult> GetQuestionsWithAnswers([FromQuery, Required] string userId,
            [FromQuery] bool? onlyActive,
            CancellationToken cancellationToken = default)
        {
            IBookmarkQuestionService bookmarkQuestionService = await this._bookmarkQuestionServiceDiscovery.GetServiceAsync(cancellationToken)
                .ConfigureAwait(false);

            if (bookmarkQuestionService == null)
            {
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IBookmarkQuestionService)), nameof(GetQuestionsWithAnswers));
            }

            var callContext = ConfigureCallContext(this._requestData, cancellationToken);

            // Built from query values only, since this GET has no body.
            GetQuestionsWithAnswersRequest request = new GetQuestionsWithAnswersRequest
            {
                UserId = userId,
                OnlyActive = onlyActive
            };

            GetQuestionsWithAnswersResponse response = await bookmarkQuestionService.GetQuestionsWithAnswersAsync(request, callContext)
                .ConfigureAwait(false);

            return FormatResponse(response, nameof(GetQuestionsWithAnswers));
        }

        [HttpPost("hint-rules")]
        [ProducesResponseType(typeof(ObjectResponse<GetTriggerHintsResponse>), 200)]
        [ProducesResponseType(typeof(UnauthorizedResponse), 401)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
        public async Task<IActionResult> GetTriggerHints([FromBody, Required] GetTriggerHintsRequest request,
            CancellationToken cancellationToken = default)
        {
            IBookmarkQuestionService bookmarkQuestionService = await this._bookmarkQuestionServiceDiscovery.GetServiceAsync(cancellationToken)
                .ConfigureAwait(false);

            if (bookmarkQuestionService == null)
            {
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IBookmarkQuestionService)), nameof(GetTriggerHints));
            }

            var callContext = ConfigureCallContext(this._requestData, cancellationToken);

            GetTriggerHintsResponse response = await bookmarkQuestionService.GetTriggerHintsAsync(request, callContext)
                .ConfigureAwait(false);

            // Like the other single-response actions, the result goes to FormatResponse with the
            // action name for error reporting.
            return FormatResponse(response, nameof(GetTriggerHints));
        }
    }
}
