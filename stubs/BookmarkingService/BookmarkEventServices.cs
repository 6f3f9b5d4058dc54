/*
 * Stand-in of the bookmarking server's event and event action services: a stored event adds one
 * pending action for each action of its rule.
 */
using CYVITIX.Bookmarking.Contract.Models.BookmarkEventActions;
using CYVITIX.Bookmarking.Contract.Models.BookmarkEvents;
using CYVITIX.Bookmarking.Contract.Services;
using CYVITIX.Service.Base.Models.Responses;
using ProtoBuf.Grpc;

namespace CYVITIX.Bookmarking.Stub;

public class BookmarkEventService(Store store) : IBookmarkEventService
{
    public Task<CreateBookmarkEventResponse> CreateBookmarkEventAsync(CreateBookmarkEventRequest request, CallContext context = default)
    {
        var bookmarkEvent = Store.Copy(request, new BookmarkEventData { Id = Store.NewId(), CreatedDate = DateTime.UtcNow });
        lock (store.Gate)
        {
            store.Events.Add(bookmarkEvent);
            List<string> actions = store.Rules.Find(rule => rule.Id == request.RuleId)?.Actions ?? [];
            store.EventActions.AddRange(actions.Select(action => new BookmarkEventActionData
            {
                Id = Store.NewId(),
                ActionType = action,
                Status = "Pending",
                BookmarkEventId = bookmarkEvent.Id,
                CallId = bookmarkEvent.CallId ?? string.Empty,
                CreatedDate = DateTime.UtcNow
            }));
        }

        return Task.FromResult(new CreateBookmarkEventResponse(bookmarkEvent));
    }

    public Task<UpdateBookmarkEventResponse> UpdateBookmarkEventAsync(UpdateBookmarkEventRequest request, CallContext context = default) => Store.Unimplemented<UpdateBookmarkEventResponse>();

    public Task<DeleteBookmarkEventResponse> DeleteBookmarkEventAsync(DeleteBookmarkEventRequest request, CallContext context = default) => Store.Unimplemented<DeleteBookmarkEventResponse>();

    public Task<GetBookmarkEventByIdResponse> GetBookmarkEventByIdAsync(GetBookmarkEventByIdRequest request, CallContext context = default) => Store.Unimplemented<GetBookmarkEventByIdResponse>();

    public Task<GetAllBookmarkEventsResponse> GetAllBookmarkEventsAsync(GetAllBookmarkEventsRequest request, CallContext context = default) => Store.Unimplemented<GetAllBookmarkEventsResponse>();
}

public class BookmarkEventActionService(Store store) : IBookmarkEventActionService
{
    public Task<GetBookmarkEventActionsResponse> GetBookmarkEventActionsAsync(GetBookmarkEventActionsRequest request, CallContext context = default)
    {
        lock (store.Gate)
        {
            IEnumerable<BookmarkEventActionData> matches = store.EventActions.Where(action =>
                (string.IsNullOrEmpty(request.ActionType) || action.ActionType == request.ActionType)
                && (string.IsNullOrEmpty(request.Status) || action.Status == request.Status)
                && (string.IsNullOrEmpty(request.CallId) || action.CallId == request.CallId));
            BookmarkEventActionData[] page = Store.Page(matches, request.PagedData, out PaginationData pagination);
            return Task.FromResult(new GetBookmarkEventActionsResponse(page, pagination));
        }
    }

    public Task<UpdateBookmarkEventActionResponse> UpdateBookmarkEventActionAsync(UpdateBookmarkEventActionRequest request, CallContext context = default)
    {
        lock (store.Gate)
        {
            BookmarkEventActionData? action = store.EventActions.Find(a => a.Id == request.ActionId);
            if (action == null)
            {
                return Task.FromResult(new UpdateBookmarkEventActionResponse(Store.NotFound("Bookmark event action", request.ActionId)));
            }

            action.Status = request.Status;
            action.ModifiedDate = DateTime.UtcNow;
            return Task.FromResult(new UpdateBookmarkEventActionResponse(action));
        }
    }

    public Task<DeleteBookmarkEventActionResponse> DeleteBookmarkEventActionAsync(DeleteBookmarkEventActionRequest request, CallContext context = default)
    {
        lock (store.Gate)
        {
            return Task.FromResult(store.EventActions.RemoveAll(a => a.Id == request.ActionId) > 0
                ? new DeleteBookmarkEventActionResponse(true)
                : new DeleteBookmarkEventActionResponse(Store.NotFound("Bookmark event action", request.ActionId)));
        }
    }
}
