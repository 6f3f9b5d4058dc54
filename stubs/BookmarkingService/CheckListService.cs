/*
 * Stand-in of the bookmarking server's checklist service. ICheckListServiceV2 carries the gRPC name
 * ICheckListService, so this one class serves the v1 and v2 clients.
 */
using CYVITIX.Bookmarking.Contract.Enums;
using CYVITIX.Bookmarking.Contract.Models;
using CYVITIX.Bookmarking.Contract.Models.CheckListRequestResponse;
using CYVITIX.Bookmarking.Contract.Models.GenericResponses;
using CYVITIX.Bookmarking.Contract.Services;
using ProtoBuf.Grpc;

namespace CYVITIX.Bookmarking.Stub;

public class CheckListService(Store store) : ICheckListServiceV2
{
    public Task<GenericResponse<CheckListData>> AddCheckListAsync(AddCheckListRequest request, CallContext context = default)
    {
        lock (store.Gate)
        {
            var checkList = new CheckListData
            {
                Name = request.Name,
                UsedById = request.UsedById,
                UsedByType = request.UsedByType,
                Bookmarks = Templates(request.Bookmarks),
                OrderIndex = request.OrderIndex ?? 0,
                TenantCode = Store.CallerTenant(context),
                CreatedBy = Store.CallerId(context),
                CreatedDate = DateTime.UtcNow
            };
            store.CheckLists.Add(checkList);
            return Task.FromResult(new GenericResponse<CheckListData>(checkList));
        }
    }

    public Task<GenericListResponse<CheckListData>> GetCheckListByTenantCodeAsync(GetCheckListByTenantCodeRequest request, CallContext context = default)
    {
        lock (store.Gate)
        {
            IEnumerable<CheckListData> matches = store.CheckLists
                .Where(c => c.TenantCode == request.TenantCode
                            && (string.IsNullOrEmpty(request.SearchTerm) || Store.Contains(c.Name, request.SearchTerm))
                            && (string.IsNullOrEmpty(request.UsedByType) || c.UsedByType == request.UsedByType))
                .OrderBy(c => c.OrderIndex);
            CheckListData[] page = Store.Page(matches, request.Offset, request.Limit, out Pagination pagination);
            return Task.FromResult(new GenericListResponse<CheckListData>(page) { Pagination = pagination });
        }
    }

    public Task<GenericResponse<CheckListData>> GetCheckListByAssigneeIdAsync(GetCheckListByAssigneeIdRequest request, CallContext context = default)
    {
        lock (store.Gate)
        {
            CheckListData? checkList = ByAssignee(request.UsedById, request.UsedByType).FirstOrDefault();
            return Task.FromResult(checkList != null
                ? new GenericResponse<CheckListData>(checkList)
                : new GenericResponse<CheckListData>(Store.NotFound($"Checklist of {request.UsedByType}", request.UsedById)));
        }
    }

    public Task<GenericResponse<CheckListData>> UpdateCheckListAsync(UpdateCheckListRequestCommand request, CallContext context = default)
    {
        lock (store.Gate)
        {
            CheckListData? checkList = store.CheckLists.Find(c => c.Id == request.Id);
            if (checkList == null)
            {
                return Task.FromResult(new GenericResponse<CheckListData>(Store.NotFound("Checklist", request.Id)));
            }

            checkList.Name = string.IsNullOrEmpty(request.Name) ? checkList.Name : request.Name;
            checkList.UsedById = request.AssigneeId ?? checkList.UsedById;
            checkList.UsedByType = request.AssigneeType ?? checkList.UsedByType;
            checkList.Bookmarks = request.Bookmarks == null ? checkList.Bookmarks : Templates(request.Bookmarks);
            checkList.OrderIndex = request.OrderIndex ?? checkList.OrderIndex;
            return Task.FromResult(new GenericResponse<CheckListData>(checkList));
        }
    }

    public Task<DeleteCheckListResponse> DeleteCheckListAsync(DeleteCheckListRequest request, CallContext context = default)
    {
        lock (store.Gate)
        {
            return Task.FromResult(store.CheckLists.RemoveAll(c => c.Id == request.Id) > 0
                ? new DeleteCheckListResponse(true)
                : new DeleteCheckListResponse(Store.NotFound("Checklist", request.Id)));
        }
    }

    public Task<GenericListResponse<CheckListData>> GetCheckListsByAssigneeAsync(GetCheckListByAssigneeIdRequest request, CallContext context = default)
    {
        lock (store.Gate)
        {
            return Task.FromResult(new GenericListResponse<CheckListData>(ByAssignee(request.UsedById, request.UsedByType).ToArray()));
        }
    }

    /// <summary>The checklists of the user that job "process latest bookmark" recorded on the call.</summary>
    public Task<GenericListResponse<CheckListData>> GetCheckListsByCallIdAsync(GetCheckListByCallIdRequest request, CallContext context = default)
    {
        lock (store.Gate)
        {
            CheckListData[] checkLists = store.CallUsers.TryGetValue(request.CallId, out string? userId)
                ? ByAssignee(userId, nameof(CheckListAssigneeType.User)).ToArray()
                : [];
            return Task.FromResult(new GenericListResponse<CheckListData>(checkLists));
        }
    }

    /// <summary>The distinct templates of the assignee's checklists.</summary>
    public Task<GenericListResponse<BookmarkTemplateData>> GetCheckListAllowedRulesAsync(GetCheckListByAssigneeIdRequest request, CallContext context = default)
    {
        lock (store.Gate)
        {
            BookmarkTemplateData[] templates = ByAssignee(request.UsedById, request.UsedByType)
                .SelectMany(c => c.Bookmarks)
                .DistinctBy(t => t.Id)
                .ToArray();
            return Task.FromResult(new GenericListResponse<BookmarkTemplateData>(templates));
        }
    }

    private IEnumerable<CheckListData> ByAssignee(string? usedById, string? usedByType) =>
        store.CheckLists.Where(c => c.UsedById == usedById && string.Equals(c.UsedByType, usedByType, StringComparison.OrdinalIgnoreCase));

    /// <summary>The stored templates that the references name, in their Order.</summary>
    private List<BookmarkTemplateData> Templates(List<CheckListBookmarkData>? references) =>
        (references ?? [])
        .OrderBy(r => r.Order)
        .Select(r => store.Templates.Find(t => t.Id == r.BookmarkTemplateId))
        .OfType<BookmarkTemplateData>()
        .ToList();
}
