/*
 * Stand-in of the bookmarking server's rule service: rules in the in-memory store, and the
 * triggered bookmarks built from the stored events and their rules.
 */
using CYVITIX.Bookmarking.Contract.Enums;
using CYVITIX.Bookmarking.Contract.Models;
using CYVITIX.Bookmarking.Contract.Models.BookmarkRules;
using CYVITIX.Bookmarking.Contract.Services;
using CYVITIX.Service.Base.Constants;
using CYVITIX.Service.Base.Models.Responses;
using ProtoBuf.Grpc;

namespace CYVITIX.Bookmarking.Stub;

public class BookmarkRuleService(Store store) : IBookmarkRuleService
{
    public Task<CreateBookmarkRuleResponse> CreateBookmarkRuleAsync(CreateBookmarkRuleRequest request, CallContext context = default)
    {
        lock (store.Gate)
        {
            return Task.FromResult(new CreateBookmarkRuleResponse(store.AddRule(request)));
        }
    }

    /// <summary>Stores every row, or none when a row has no name: then one error a nameless row.</summary>
    public Task<BulkBookmarkRulesResponse> CreateBulkBookmarkRulesAsync(CreateBulkBookmarkRuleRequestCommand request, CallContext context = default)
    {
        List<CreateBulkBookmarkRuleRequest> rows = request.BookmarkRules ?? [];
        List<BulkBookmarkRuleResponseData> errors = rows
            .Where(row => string.IsNullOrWhiteSpace(row.Name))
            .Select(row => new BulkBookmarkRuleResponseData
            {
                Error = ErrorCodes.InvalidInput,
                Description = "A bookmark rule needs a name.",
                Row = row.RowNumber,
                Column = "name"
            })
            .ToList();
        if (errors.Count > 0)
        {
            return Task.FromResult(new BulkBookmarkRulesResponse(errors));
        }

        lock (store.Gate)
        {
            rows.ForEach(row => store.AddRule(row));
        }

        return Task.FromResult(new BulkBookmarkRulesResponse(true));
    }

    public Task<UpdateBookmarkRuleResponse> UpdateBookmarkRuleAsync(UpdateBookmarkRuleRequest request, CallContext context = default)
    {
        lock (store.Gate)
        {
            BookmarkRuleData? rule = store.Rules.Find(r => r.Id == request.Id);
            if (rule == null)
            {
                return Task.FromResult(new UpdateBookmarkRuleResponse(Store.NotFound("Bookmark rule", request.Id)));
            }

            Store.Copy(request, rule).ModifiedDate = DateTime.UtcNow;
            return Task.FromResult(new UpdateBookmarkRuleResponse(rule));
        }
    }

    public Task<DeleteBookmarkRuleResponse> DeleteBookmarkRuleAsync(DeleteBookmarkRuleRequest request, CallContext context = default)
    {
        lock (store.Gate)
        {
            return Task.FromResult(store.Rules.RemoveAll(r => r.Id == request.Id) > 0
                ? new DeleteBookmarkRuleResponse(true)
                : new DeleteBookmarkRuleResponse(Store.NotFound("Bookmark rule", request.Id)));
        }
    }

    public Task<GetBookmarkRuleByIdResponse> GetBookmarkRuleByIdAsync(GetBookmarkRuleByIdRequest request, CallContext context = default)
    {
        lock (store.Gate)
        {
            BookmarkRuleData? rule = store.Rules.Find(r => r.Id == request.Id);
            return Task.FromResult(rule != null
                ? new GetBookmarkRuleByIdResponse(rule)
                : new GetBookmarkRuleByIdResponse(Store.NotFound("Bookmark rule", request.Id)));
        }
    }

    public Task<GetAllBookmarkRulesResponse> GetAllBookmarkRulesAsync(GetAllBookmarkRulesRequest request, CallContext context = default)
    {
        lock (store.Gate)
        {
            IEnumerable<BookmarkRuleData> matches = store.Rules.Where(rule =>
                (string.IsNullOrEmpty(request.SearchTerm) || Store.Contains(rule.Name, request.SearchTerm) || Store.Contains(rule.Description, request.SearchTerm))
                && (request.OnlyInactive != true || rule.IsActive != true)
                && (string.IsNullOrEmpty(request.RuleType) || rule.RuleType == request.RuleType)
                && (request.OnlyFavorites != true || rule.IsFavorite == true));
            BookmarkRuleData[] page = Store.Page(matches, request.PagedData, out PaginationData pagination);
            return Task.FromResult(new GetAllBookmarkRulesResponse(page, pagination));
        }
    }

    /// <summary>One entry per stored event whose rule exists, filled from the event and its rule.</summary>
    public Task<GetTriggeredBookmarksFromEventsResponse> GetTriggeredBookmarksFromEventsAsync(GetTriggeredBookmarksFromEventsRequest request, CallContext context = default)
    {
        lock (store.Gate)
        {
            var matches =
                from bookmarkEvent in store.Events
                join rule in store.Rules on bookmarkEvent.RuleId equals rule.Id
                where (string.IsNullOrEmpty(request.CallRecordId) || bookmarkEvent.CallId == request.CallRecordId)
                      && (request.CallIds is not { Count: > 0 } || request.CallIds.Contains(bookmarkEvent.CallId!))
                      && (request.StartTime == null || bookmarkEvent.Timestamp >= request.StartTime)
                      && (request.EndTime == null || bookmarkEvent.Timestamp <= request.EndTime)
                      && (!request.OnlyBookmarkTypeBookmarks || rule.BookmarkType == nameof(BookmarkTemplateType.Bookmark))
                select new TriggeredBookmarkActivityData
                {
                    CallRecordId = bookmarkEvent.CallId!,
                    BookmarkId = rule.Id!,
                    CreatedDate = bookmarkEvent.Timestamp,
                    DurationIntoCallInSeconds = (int?)bookmarkEvent.OffsetSeconds,
                    BookmarkName = rule.Name!,
                    BookmarkColour = rule.Colour!,
                    BookmarkIcon = rule.Icon!,
                    BookmarkType = rule.BookmarkType!,
                    BookmarkNotify = rule.Notifiers!,
                    BookmarkDescription = rule.Description!,
                    BookmarkContent = rule.Content!,
                    BookmarkActions = rule.Actions!,
                    BookmarkTriggers = rule.Values!,
                    BookmarkCreatedDate = rule.CreatedDate
                };
            TriggeredBookmarkActivityData[] page = Store.Page(matches, request.Offset, request.Limit, out Pagination pagination);
            return Task.FromResult(new GetTriggeredBookmarksFromEventsResponse(page, pagination));
        }
    }
}
