/*
 * Response carrying triggered bookmark activity with optional pagination, or an error.
 */
using CYVITIX.Service.Base.Models.Responses;
using System;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkRules
{
	[DataContract]
	public class GetTriggeredBookmarksFromEventsResponse : GrpcResponse
	{
		/// <summary>
		/// The public parameterless constructor sets an empty array and leaves Pagination null.
		/// </summary>
		public GetTriggeredBookmarksFromEventsResponse()
		{
			TriggeredBookmarks = Array.Empty<TriggeredBookmarkActivityData>();
		}

		/// <summary>
		/// Pagination is optional and defaults to null, so callers without paging data pass only
		/// the array.
		/// </summary>
		public GetTriggeredBookmarksFromEventsResponse(TriggeredBookmarkActivityData[] triggeredBookmarks, Pagination pagination = null)
		{
			TriggeredBookmarks = triggeredBookmarks;
			Pagination = pagination;
		}

		/// <summary>
		/// The error constructor also sets an empty array, so TriggeredBookmarks is not null on
		/// this path; Pagination stays null.
		/// </summary>
		public GetTriggeredBookmarksFromEventsResponse(Service.Base.Models.GrpcError error)
		{
			Error = error;
			TriggeredBookmarks = Array.Empty<TriggeredBookmarkActivityData>();
		}

		[DataMember(Order = 1)]
		[JsonIgnore]
		public override Service.Base.Models.GrpcError? Error { get; set; }

		[DataMember(Order = 2)]
		public TriggeredBookmarkActivityData[] TriggeredBookmarks { get; set; }

		[DataMember(Order = 3)]
		public Pagination Pagination { get; set; }
	}
}
