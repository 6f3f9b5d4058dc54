/*
 * Stand-in of the bookmarking server's rule group service: groups of stored rules, numbered with a
 * rising long, with their assignments and the caller as creator.
 */
using CYVITIX.Bookmarking.Contract.Models.BookmarkRuleGroups;
using CYVITIX.Bookmarking.Contract.Models.BookmarkRules;
using CYVITIX.Bookmarking.Contract.Services;
using CYVITIX.Service.Base.Models.Responses;
using ProtoBuf.Grpc;

namespace CYVITIX.Bookmarking.Stub;

public class BookmarkRuleGroupService(Store store) : IBookmarkRuleGroupService
{
    public Task<CreateBookmarkRuleGroupResponse> CreateBookmarkRuleGroupAsync(CreateBookmarkRuleGroupRequest request, CallContext context = default)
    {
        lock (store.Gate)
        {
            var group = new BookmarkRuleGroupData
            {
                Id = ++store.LastRuleGroupId,
                CreatedDate = DateTime.UtcNow,
                CreatedBy = Store.CallerId(context)
            };
            Fill(group, request.Name, request.IsActive ?? true, request.BookmarkRuleIds, request.Assignments);
            store.RuleGroups.Add(group);
            return Task.FromResult(new CreateBookmarkRuleGroupResponse(group));
        }
    }

    public Task<UpdateBookmarkRuleGroupResponse> UpdateBookmarkRuleGroupAsync(UpdateBookmarkRuleGroupRequest request, CallContext context = default)
    {
        lock (store.Gate)
        {
            BookmarkRuleGroupData? group = store.RuleGroups.Find(g => g.Id == request.Id);
            if (group == null)
            {
                return Task.FromResult(new UpdateBookmarkRuleGroupResponse(Store.NotFound("Bookmark rule group", request.Id)));
            }

            Fill(group, request.Name, request.IsActive ?? group.IsActive, request.BookmarkRuleIds, request.Assignments);
            group.ModifiedDate = DateTime.UtcNow;
            return Task.FromResult(new UpdateBookmarkRuleGroupResponse(group));
        }
    }

    public Task<DeleteBookmarkRuleGroupResponse> DeleteBookmarkRuleGroupAsync(DeleteBookmarkRuleGroupRequest request, CallContext context = default)
    {
        lock (store.Gate)
        {
            return Task.FromResult(store.RuleGroups.RemoveAll(g => g.Id == request.Id) > 0
                ? new DeleteBookmarkRuleGroupResponse(true)
                : new DeleteBookmarkRuleGroupResponse(Store.NotFound("Bookmark rule group", request.Id)));
        }
    }

    public Task<GetBookmarkRuleGroupByIdResponse> GetBookmarkRuleGroupByIdAsync(GetBookmarkRuleGroupByIdRequest request, CallContext context = default)
    {
        lock (store.Gate)
        {
            BookmarkRuleGroupData? group = store.RuleGroups.Find(g => g.Id == request.Id);
            return Task.FromResult(group != null
                ? new GetBookmarkRuleGroupByIdResponse(group)
                : new GetBookmarkRuleGroupByIdResponse(Store.NotFound("Bookmark rule group", request.Id)));
        }
    }

    public Task<GetAllBookmarkRuleGroupsResponse> GetAllBookmarkRuleGroupsAsync(GetAllBookmarkRuleGroupsRequest request, CallContext context = default)
    {
        lock (store.Gate)
        {
            IEnumerable<BookmarkRuleGroupData> matches = store.RuleGroups.Where(group =>
                (string.IsNullOrEmpty(request.SearchTerm) || Store.Contains(group.Name, request.SearchTerm))
                && (request.IsActive == null || group.IsActive == request.IsActive)
                && (string.IsNullOrEmpty(request.AssignType) || group.Assignments.Any(a => a.AssignType == request.AssignType))
                && (string.IsNullOrEmpty(request.AssignId) || group.Assignments.Any(a => a.AssignId == request.AssignId))
                && (string.IsNullOrEmpty(request.BookmarkRuleId) || group.Items.Any(i => i.BookmarkRuleId == request.BookmarkRuleId)));
            BookmarkRuleGroupData[] page = Store.Page(matches, request.PagedData, out PaginationData pagination);
            return Task.FromResult(new GetAllBookmarkRuleGroupsResponse(page, pagination));
        }
    }

    /// <summary>Items from the stored rules named, in their order; assignments as given, a missing priority 0.</summary>
    private void Fill(BookmarkRuleGroupData group, string name, bool isActive, List<string> ruleIds, List<BookmarkRuleGroupAssignmentInput> assignments)
    {
        group.Name = name;
        group.IsActive = isActive;
        group.Items = ruleIds
            .Select(id => store.Rules.Find(rule => rule.Id == id))
            .OfType<BookmarkRuleData>()
            .Select((rule, position) => Store.Copy(rule, new BookmarkRuleGroupItemData { BookmarkRuleId = rule.Id!, Priority = position }))
            .ToList();
        group.Assignments = assignments
            .Select(a => new BookmarkRuleGroupAssignmentData { AssignType = a.AssignType, AssignId = a.AssignId, Priority = a.Priority ?? 0 })
            .ToList();
        group.BookmarkCount = group.Items.Count;
    }
}
