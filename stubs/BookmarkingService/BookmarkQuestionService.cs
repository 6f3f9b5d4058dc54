/*
 * Stand-in of the bookmarking server's question service: creation questions by tenant, one answer
 * per user and question, the questionnaire of a user, and trigger hints that store a rule.
 */
using CYVITIX.Bookmarking.Contract.Models.BookmarkQuestion;
using CYVITIX.Bookmarking.Contract.Services;
using CYVITIX.Service.Base.Models.Responses;
using ProtoBuf.Grpc;

namespace CYVITIX.Bookmarking.Stub;

public class BookmarkQuestionService(Store store) : IBookmarkQuestionService
{
    public Task<CreateBookmarkCreationQuestionResponse> CreateBookmarkCreationQuestionAsync(CreateBookmarkCreationQuestionRequest request, CallContext context = default)
    {
        var question = Store.Copy(request, new BookmarkCreationQuestionData { Id = Store.NewId() });
        lock (store.Gate)
        {
            store.Questions.Add(question);
            store.QuestionTenants[question.Id] = request.TenantCode;
        }

        return Task.FromResult(new CreateBookmarkCreationQuestionResponse(question));
    }

    public Task<CreateBookmarkCreationQuestionResponse> UpdateBookmarkCreationQuestionAsync(UpdateBookmarkCreationQuestionRequest request, CallContext context = default)
    {
        lock (store.Gate)
        {
            BookmarkCreationQuestionData? question = store.Questions.Find(q => q.Id == request.Id);
            return Task.FromResult(question != null
                ? new CreateBookmarkCreationQuestionResponse(Store.Copy(request, question))
                : new CreateBookmarkCreationQuestionResponse(Store.NotFound("Question", request.Id)));
        }
    }

    public Task<DeleteBookmarkCreationQuestionResponse> DeleteBookmarkCreationQuestionAsync(DeleteBookmarkCreationQuestionRequest request, CallContext context = default)
    {
        lock (store.Gate)
        {
            return Task.FromResult(store.Questions.RemoveAll(q => q.Id == request.Id) > 0
                ? new DeleteBookmarkCreationQuestionResponse(true)
                : new DeleteBookmarkCreationQuestionResponse(Store.NotFound("Question", request.Id)));
        }
    }

    /// <summary>Creates or replaces the user's answer to each question; CreatedCount counts the new ones.</summary>
    public Task<CreateBulkBookmarkCreationAnswersResponse> CreateBulkBookmarkCreationAnswersAsync(CreateBulkBookmarkCreationAnswersRequest request, CallContext context = default)
    {
        var answers = new List<BookmarkCreationAnswerData>();
        int created = 0;
        lock (store.Gate)
        {
            foreach (BulkAnswerItem item in request.Answers)
            {
                BookmarkCreationAnswerData? answer = store.Answers.Find(a => a.UserId == request.UserId && a.QuestionId == item.QuestionId);
                if (answer == null)
                {
                    answer = new BookmarkCreationAnswerData { Id = Store.NewId(), UserId = request.UserId, QuestionId = item.QuestionId };
                    store.Answers.Add(answer);
                    created++;
                }

                answer.AnswerValue = item.AnswerValue;
                answer.AnsweredAt = DateTime.UtcNow;
                answer.RulesGenerated = request.RulesGenerated;
                answer.RulesGeneratedAt = request.RulesGenerated ? answer.AnsweredAt : null;
                answers.Add(answer);
            }
        }

        return Task.FromResult(new CreateBulkBookmarkCreationAnswersResponse(answers, created));
    }

    public Task<GetBookmarkCreationQuestionsResponse> GetBookmarkCreationQuestionsAsync(GetBookmarkCreationQuestionsRequest request, CallContext context = default)
    {
        lock (store.Gate)
        {
            IEnumerable<BookmarkCreationQuestionData> matches = store.Questions
                .Where(q => (string.IsNullOrEmpty(request.TenantCode) || store.QuestionTenants[q.Id] == request.TenantCode)
                            && (request.OnlyActive != true || q.IsActive))
                .OrderBy(q => q.DisplayOrder);
            BookmarkCreationQuestionData[] page = Store.Page(matches, request.PagedData, out PaginationData pagination);
            return Task.FromResult(new GetBookmarkCreationQuestionsResponse(page, pagination));
        }
    }

    public Task<GetQuestionsWithAnswersResponse> GetQuestionsWithAnswersAsync(GetQuestionsWithAnswersRequest request, CallContext context = default)
    {
        lock (store.Gate)
        {
            List<QuestionWithAnswerData> questions = store.Questions
                .Where(q => request.OnlyActive != true || q.IsActive)
                .OrderBy(q => q.DisplayOrder)
                .Select(q =>
                {
                    BookmarkCreationAnswerData? answer = store.Answers.Find(a => a.UserId == request.UserId && a.QuestionId == q.Id);
                    return Store.Copy(q, new QuestionWithAnswerData { Answer = answer, IsAnswered = answer != null });
                })
                .ToList();
            return Task.FromResult(new GetQuestionsWithAnswersResponse(questions));
        }
    }

    /// <summary>Stores an AI-made rule from the hint and answers its id.</summary>
    public Task<GetTriggerHintsResponse> GetTriggerHintsAsync(GetTriggerHintsRequest request, CallContext context = default)
    {
        lock (store.Gate)
        {
            var rule = store.AddRule(request);
            rule.Name = request.BookmarkName;
            rule.Description = request.BookmarkContext;
            rule.Values = [request.BookmarkContext];
            rule.IsAiGenerated = true;
            return Task.FromResult(new GetTriggerHintsResponse(rule.Id!));
        }
    }

    public Task<SaveGeneratedBookmarksResponse> SaveGeneratedBookmarksAsync(SaveGeneratedBookmarksRequest request, CallContext context = default) => Store.Unimplemented<SaveGeneratedBookmarksResponse>();
}
