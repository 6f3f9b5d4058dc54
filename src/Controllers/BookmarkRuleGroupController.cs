using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using ProtoBuf.Grpc;
using System.ComponentModel.DataAnnotations;
using CYVITIX.Bookmarking.Contract.Models.BookmarkRuleGroups;
using CYVITIX.Bookmarking.Contract.Services;
using CYVITIX.Service.Base.Controllers;
using CYVITIX.Service.Base.Models.Request;
using CYVITIX.Service.Base.Models.Responses;
using CYVITIX.Service.Base.Services.Context;
using CYVITIX.Service.Base.Services.Discovery;

namespace CYVITIX.Bookmarking.Contract.Controllers
{
    [Produces("application/json")]
    [Route("api/v1/bookmarkrulegroup")]
    [Authorize]
    public class BookmarkRuleGroupController : ApiController
    {
        private readonly IDiscoverableService<IBookmarkRuleGroupService> _bookmarkRuleGroupServiceDiscovery;

        private readonly IRequestData _requestData;

        public BookmarkRuleGroupController(IRequestData requestData, ILogger<BookmarkRuleGroupController> logger,
            IDiscoverableService<IBookmarkRuleGroupService> bookmarkRuleGroupServiceDiscovery) : base(logger)
        {
            _requestData = requestData;
            _bookmarkRuleGroupServiceDiscovery = bookmarkRuleGroupServiceDiscovery;
        }

        /// <summary>
        /// Create a new bookmark rule group
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <response code="200">Returned if the request successfully completed.</response>
        /// <response code="404">Returned if the resource could not be found.</response>
        /// <response code="503">Returned if the service was unable to complete the request due to problems with dependent services.</response>
        [HttpPost]
        [ProducesResponseType(typeof(ObjectResponse<CreateBookmarkRuleGroupResponse>), 200)]
        [ProducesResponseType(typeof(NotFoundResponse), 404)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
        public async Task<IActionResult> CreateBookmarkRuleGroup([FromBody] [Required] CreateBookmarkRuleGroupRequest request, CancellationToken cancellationToken = default)
        {
            var bookmarkRuleGroupService =
                await _bookmarkRuleGroupServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
            if (bookmarkRuleGroupService == null)
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IBookmarkRuleGroupService)),
                    nameof(CreateBookmarkRuleGroup));

            var cc = ConfigureCallContext(_requestData, cancellationToken);
            var response = await bookmarkRuleGroupService.CreateBookmarkRuleGroupAsync(request, cc).ConfigureAwait(false);
            return FormatResponse(response, nameof(CreateBookmarkRuleGroup));
        }

        /// <summary>
        /// Update an individual bookmark rule group
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <response code="200">Returned if the request successfully completed.</response>
        /// <response code="404">Returned if the resource could not be found.</response>
        /// <response code="503">Returned if the service was unable to complete the request due to problems with dependent services.</response>
        [HttpPut("{id:long}")]
        [ProducesResponseType(typeof(ObjectResponse<UpdateBookmarkRuleGroupResponse>), 200)]
        [ProducesResponseType(typeof(NotFoundResponse), 404)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
        public async Task<IActionResult> UpdateBookmarkRuleGroup([FromRoute] long id, [FromBody] [Required] UpdateBookmarkRuleGroupRequest request, CancellationToken cancellationToken = default)
        {
            var bookmarkRuleGroupService =
                await _bookmarkRuleGroupServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
            if (bookmarkRuleGroupService == null)
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IBookmarkRuleGroupService)),
                    nameof(UpdateBookmarkRuleGroup));

            var cc = ConfigureCallContext(_requestData, cancellationToken);
            request.Id = id;
            var response = await bookmarkRuleGroupService.UpdateBookmarkRuleGroupAsync(request, cc).ConfigureAwait(false);
            return FormatResponse(response, nameof(UpdateBookmarkRuleGroup));
        }

        /// <summary>
        /// Delete an individual bookmark rule group
        /// </summary>
        /// <param name="id"></param>
        /// <param name="cancellationToken"></param>
        /// <response code="200">Returned if the request successfully completed.</response>
        /// <response code="404">Returned if the resource could not be found.</response>
        /// <response code="503">Returned if the service was unable to complete the request due to problems with dependent services.</response>
        [HttpDelete("{id:long}")]
        [ProducesResponseType(typeof(ObjectResponse<DeleteBookmarkRuleGroupResponse>), 200)]
        [ProducesResponseType(typeof(NotFoundResponse), 404)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
        public async Task<IActionResult> DeleteBookmarkRuleGroup([FromRoute] long id, CancellationToken cancellationToken = default)
        {
            var bookmarkRuleGroupService =
                await _bookmarkRuleGroupServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
            if (bookmarkRuleGroupService == null)
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IBookmarkRuleGroupService)),
                    nameof(DeleteBookmarkRuleGroup));

            var cc = ConfigureCallContext(_requestData, cancellationToken);
            var request = new DeleteBookmarkRuleGroupRequest
            {
                Id = id
            };
            var response = await bookmarkRuleGroupService.DeleteBookmarkRuleGroupAsync(request, cc).ConfigureAwait(false);
            return FormatResponse(response, nameof(DeleteBookmarkRuleGroup));
        }

        /// <summary>
        /// Get individual bookmark rule group
        /// </summary>
        /// <param name="id"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        /// <response code="200">Returned if the request successfully completed.</response>
        /// <response code="404">Returned if the resource could not be found.</response>
        /// <response code="503">Returned if the service was unable to complete the request due to problems with dependent services.</response>
        [HttpGet("{id:long}")]
        [ProducesResponseType(typeof(ObjectResponse<GetBookmarkRuleGroupByIdResponse>), 200)]
        [ProducesResponseType(typeof(NotFoundResponse), 404)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
        public async Task<IActionResult> GetBookmarkRuleGroupById([FromRoute] long id, CancellationToken cancellationToken = default)
        {
            var bookmarkRuleGroupService =
                await _bookmarkRuleGroupServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
            if (bookmarkRuleGroupService == null)
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IBookmarkRuleGroupService)),
                    nameof(GetBookmarkRuleGroupById));

            var cc = ConfigureCallContext(_requestData, cancellationToken);
            var request = new GetBookmarkRuleGroupByIdRequest
            {
                Id = id
            };
            var response = await bookmarkRuleGroupService.GetBookmarkRuleGroupByIdAsync(request, cc).ConfigureAwait(false);
            return FormatResponse(response, nameof(GetBookmarkRuleGroupById));
        }

        /// <summary>
        /// Get all bookmark rule groups
        /// </summary>
        /// <param name="pagedData"></param>
        /// <param name="searchTerm">Search term to filter results</param>
        /// <param name="isActive">Filter by active status</param>
        /// <param name="assignType">Filter by assign type</param>
        /// <param name="assignId">Filter by assign ID</param>
        /// <param name="bookmarkRuleId">Filter by bookmark rule ID</param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        /// <response code="200">Returned if the request successfully completed.</response>
        /// <response code="404">Returned if the resource could not be found.</response>
        /// <response code="503">Returned if the service was unable to complete the request due to problems with dependent services.</response>
        [HttpGet]
        [ProducesResponseType(typeof(PagedListResponse<BookmarkRuleGroupData>), 200)]
        [ProducesResponseType(typeof(NotFoundResponse), 404)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
        public async Task<IActionResult> GetAllBookmarkRuleGroups([FromQuery] GrpcPagedRequest? pagedData, [FromQuery] string? searchTerm, [FromQuery] bool? isActive, [FromQuery] string? assignType, [FromQuery] string? assignId, [FromQuery] string? bookmarkRuleId, CancellationToken cancellationToken = default)
        {
            var bookmarkRuleGroupService =
                await _bookmarkRuleGroupServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
            if (bookmarkRuleGroupService == null)
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IBookmarkRuleGroupService)),
                    nameof(GetAllBookmarkRuleGroups));

            var cc = ConfigureCallContext(_requestData, cancellationToken);
            var request = new GetAllBookmarkRuleGroupsRequest(pagedData)
            {
                SearchTerm = searchTerm,
                IsActive = isActive,
                AssignType = assignType,
                AssignId = assignId,
                BookmarkRuleId = bookmarkRuleId
            };
            var response = await bookmarkRuleGroupService.GetAllBookmarkRuleGroupsAsync(request, cc).ConfigureAwait(false);
            return FormatPagedListResponse(response, nameof(GetAllBookmarkRuleGroups));
        }
    }
}
