/*
 * Stand-in of the bookmarking server's bookmark and bookmark template services: the latest bookmark
 * of a call, and templates made through the v2 create.
 */
using CYVITIX.Bookmarking.Contract.Models;
using CYVITIX.Bookmarking.Contract.Models.Bookmark;
using CYVITIX.Bookmarking.Contract.Models.BookmarkTemplates;
using CYVITIX.Bookmarking.Contract.Services;
using ProtoBuf.Grpc;

namespace CYVITIX.Bookmarking.Stub;

public class BookmarkService(Store store) : IBookmarkService
{
    public Task<ProcessBookmarkResponse> ProcessBookmarkAsync(ProcessBookmarkRequest request, CallContext context = default) => Store.Unimplemented<ProcessBookmarkResponse>();

    /// <summary>Adds a bookmark at the last segment's end to the call's summary and records the call's user.</summary>
    public Task<ProcessBookmarkResponse> ProcessLatestBookmarkAsync(ProcessLatestBookmarkRequest request, CallContext context = default)
    {
        var bookmark = new BookmarkData
        {
            DurationIntoCallInSeconds = (int)(request.TranscriptionSegments.LastOrDefault()?.EndTimeInSeconds ?? 0),
            TranscriptionSegments = request.TranscriptionSegments,
            CreatedDate = DateTime.UtcNow
        };
        lock (store.Gate)
        {
            if (!store.CallSummaries.TryGetValue(request.CallRecordId, out CallBookmarkSummaryData? summary))
            {
                store.CallSummaries[request.CallRecordId] = summary = new CallBookmarkSummaryData();
            }

            summary.Bookmarks = [.. summary.Bookmarks, bookmark];
            store.CallUsers[request.CallRecordId] = request.UserId;
            return Task.FromResult(new ProcessBookmarkResponse(request.UserId, summary, request.TranscriptionSegments));
        }
    }

    public Task<UpdateBookmarkResponse> UpdateBookmarkAsync(UpdateBookmarkRequest toActionRequest, CallContext context = default) => Store.Unimplemented<UpdateBookmarkResponse>();

    public Task<DeleteBookmarkResponse> DeleteBookmarkAsync(DeleteBookmarkRequest request, CallContext context = default) => Store.Unimplemented<DeleteBookmarkResponse>();

    public Task<UpdateBookmarkResponse> FavouriteBookmarkAsync(FavouriteBookmarkRequest request, CallContext context = default) => Store.Unimplemented<UpdateBookmarkResponse>();

    public Task<CleanTeamBookmarksCacheResponse> CleanTeamBookmarksInMemoryCache(CleanTeamBookmarksCacheRequest request, CallContext context = default) => Store.Unimplemented<CleanTeamBookmarksCacheResponse>();

    public Task<GetTriggeredBookmarksResponse> GetTriggeredBookmarksAsync(GetTriggeredBookmarksRequest request, CallContext context = default) => Store.Unimplemented<GetTriggeredBookmarksResponse>();
}

public class BookmarkTemplateService(Store store) : IBookmarkTemplateService
{
    public Task<QuestionAnswerResponse> GetQuestionAnswer(QuestionAnswerData request, CallContext context = default) => Store.Unimplemented<QuestionAnswerResponse>();

    public Task<SmartBookmarkResponse> GetSmartBookmarkDescriptionAndTriggerWords(SmartBookmarkData request, CallContext context = default) => Store.Unimplemented<SmartBookmarkResponse>();

    public Task<GetAllBookmarkTemplatesResponse> GetAllBookmarkTemplatesAsync(GetAllBookmarkTemplatesRequest request, CallContext context = default) => Store.Unimplemented<GetAllBookmarkTemplatesResponse>();

    public Task<GetBookmarkTemplateByIdResponse> GetBookmarkTemplateByIdAsync(GetBookmarkTemplateByIdRequest request, CallContext context = default) => Store.Unimplemented<GetBookmarkTemplateByIdResponse>();

    public Task<CreateBookmarkTemplatesResponse> CreateBookmarkTemplateAsync(CreateBookmarkTemplatesRequest request, CallContext context = default) => Store.Unimplemented<CreateBookmarkTemplatesResponse>();

    /// <summary>Stores every field of the request: enums as their names, bookmark triggers as summaries of the templates they name.</summary>
    public Task<CreateBookmarkTemplatesResponse> CreateBookmarkTemplateV2Async(CreateBookmarkTemplatesRequestV2 request, CallContext context = default)
    {
        var template = Store.Copy(request, new BookmarkTemplateData { Id = Store.NewId(), CreatedDate = DateTime.UtcNow });
        template.BookmarkType = $"{request.BookmarkType}";
        template.TriggeredBy = $"{request.TriggeredBy}";
        template.Notify = request.Notify.Select(notifier => $"{notifier}").ToList();
        template.Actions = request.Actions.Select(action => $"{action}").ToList();
        template.Triggers = [.. request.Triggers];
        lock (store.Gate)
        {
            template.BookmarkTriggers = request.BookmarkTriggers
                .Select(id => store.Templates.Find(t => t.Id == id))
                .OfType<BookmarkTemplateData>()
                .Select(t => new BookmarkSummaryData { Id = t.Id, Name = t.Name ?? string.Empty, Colour = t.Colour ?? string.Empty, Icon = t.Icon ?? string.Empty })
                .ToArray();
            store.Templates.Add(template);
        }

        return Task.FromResult(new CreateBookmarkTemplatesResponse(template));
    }

    public Task<UpdateBookmarkTemplatesResponse> UpdateBookmarkTemplateAsync(UpdateBookmarkTemplatesRequest request, CallContext context = default) => Store.Unimplemented<UpdateBookmarkTemplatesResponse>();

    public Task<DeleteBookmarkTemplatesResponse> DeleteBookmarkTemplateAsync(DeleteBookmarkTemplatesRequest request, CallContext context = default) => Store.Unimplemented<DeleteBookmarkTemplatesResponse>();

    public Task<BulkBookmarkTemplatesResponse> CreateBulkBookmarkTemplatesAsync(CreateBulkBookmarkTemplateRequestCommand request, CallContext context = default) => Store.Unimplemented<BulkBookmarkTemplatesResponse>();
}
