/*
 * The stand-in server's in-memory store, shared by all its services, and the helpers they share:
 * paging, copying the fields a request sent, the caller from the gRPC headers, and the errors.
 */
using System.Reflection;
using CYVITIX.Bookmarking.Contract.Models;
using CYVITIX.Bookmarking.Contract.Models.BookmarkEventActions;
using CYVITIX.Bookmarking.Contract.Models.BookmarkEvents;
using CYVITIX.Bookmarking.Contract.Models.BookmarkQuestion;
using CYVITIX.Bookmarking.Contract.Models.BookmarkRuleGroups;
using CYVITIX.Bookmarking.Contract.Models.BookmarkRules;
using CYVITIX.Service.Base.Constants;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Request;
using CYVITIX.Service.Base.Models.Responses;
using CYVITIX.Service.Base.Services.Context;
using Grpc.Core;
using ProtoBuf.Grpc;

namespace CYVITIX.Bookmarking.Stub;

public class Store
{
    /// <summary>Held by every service while it reads or changes the store.</summary>
    public Lock Gate { get; } = new();

    public List<BookmarkRuleData> Rules { get; } = [];
    public List<BookmarkEventData> Events { get; } = [];
    public List<BookmarkEventActionData> EventActions { get; } = [];
    public List<BookmarkRuleGroupData> RuleGroups { get; } = [];
    public long LastRuleGroupId { get; set; }
    public List<BookmarkCreationQuestionData> Questions { get; } = [];
    public Dictionary<string, string> QuestionTenants { get; } = [];
    public List<BookmarkCreationAnswerData> Answers { get; } = [];
    public List<CheckListData> CheckLists { get; } = [];
    public List<BookmarkTemplateData> Templates { get; } = [];
    public Dictionary<string, CallBookmarkSummaryData> CallSummaries { get; } = [];
    public Dictionary<string, string> CallUsers { get; } = [];

    public static string NewId() => $"{Guid.NewGuid()}";

    /// <summary>Stores a new rule under a new id.</summary>
    public BookmarkRuleData AddRule(object fields)
    {
        var rule = Copy(fields, new BookmarkRuleData());
        rule.Id = NewId();
        rule.CreatedDate = DateTime.UtcNow;
        Rules.Add(rule);
        return rule;
    }

    /// <summary>Copies every property that <paramref name="from"/> sent (not null) onto the same-named property of <paramref name="to"/>.</summary>
    public static T Copy<T>(object from, T to) where T : notnull
    {
        foreach (PropertyInfo source in from.GetType().GetProperties())
        {
            PropertyInfo? target = typeof(T).GetProperty(source.Name);
            object? value = source.GetValue(from);
            if (value == null || target is not { CanWrite: true })
            {
                continue;
            }

            if ((Nullable.GetUnderlyingType(target.PropertyType) ?? target.PropertyType).IsInstanceOfType(value))
            {
                target.SetValue(to, value);
            }
        }

        return to;
    }

    /// <summary>One page of the matches: from <paramref name="offset"/>, at most <paramref name="limit"/>.</summary>
    public static T[] Page<T>(IEnumerable<T> matches, long offset, long limit, out int count)
    {
        List<T> all = matches.ToList();
        count = all.Count;
        return all.Skip((int)Math.Min(offset, int.MaxValue)).Take((int)Math.Min(limit, int.MaxValue)).ToArray();
    }

    /// <summary>One page of the matches as a paged request asks for it (none given: the request's defaults), with its pagination.</summary>
    public static T[] Page<T>(IEnumerable<T> matches, GrpcPagedRequest? paged, out PaginationData pagination)
    {
        paged ??= new GrpcPagedRequest();
        T[] page = Page(matches, paged.Offset, paged.Limit, out int count);
        pagination = new PaginationData { Count = (uint)count, Offset = paged.Offset, Limit = paged.Limit };
        return page;
    }

    /// <summary>One page of the matches from an offset and limit that may be absent (0 and 25 then), with its pagination.</summary>
    public static T[] Page<T>(IEnumerable<T> matches, int? offset, int? limit, out Pagination pagination)
    {
        pagination = new Pagination { Offset = offset ?? 0, Limit = limit ?? 25 };
        T[] page = Page(matches, pagination.Offset.Value, pagination.Limit.Value, out int count);
        pagination.Count = count;
        return page;
    }

    public static bool Contains(string? text, string term) => text?.Contains(term, StringComparison.OrdinalIgnoreCase) == true;

    /// <summary>The caller's user id, sent as a gRPC header by the gateway.</summary>
    public static string? CallerId(CallContext context) => context.RequestHeaders?.GetValue(RequestDataHeaders.UserId);

    public static string? CallerTenant(CallContext context) => context.RequestHeaders?.GetValue(RequestDataHeaders.TenantCode);

    public static GrpcError NotFound(string what, object? id) => new(ErrorCodes.NotFound, $"{what} '{id}' was not found.");

    /// <summary>An operation that the stand-in does not write answers gRPC Unimplemented.</summary>
    public static Task<T> Unimplemented<T>() =>
        throw new RpcException(new Status(StatusCode.Unimplemented, "The bookmarking stand-in does not serve this operation."));
}
