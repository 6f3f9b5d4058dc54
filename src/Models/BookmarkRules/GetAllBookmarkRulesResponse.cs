/*
 * Paged list response for rules that overrides the error, data and pagination members of its base
 * and gives them contract positions 1 to 3.
 */
using System;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkRules
{
	[DataContract]
	public class GetAllBookmarkRulesResponse : GrpcPagedListResponse<BookmarkRuleData>
	{
		/// <summary>
		/// The protected and error constructors set an empty array and a new PaginationData, so
		/// Data and Pagination are not null on those paths; the success constructor stores whatever
		/// it is given.
		/// </summary>
		protected GetAllBookmarkRulesResponse()
		{
			Data = Array.Empty<BookmarkRuleData>();
			Pagination = new PaginationData();
		}

		public GetAllBookmarkRulesResponse(BookmarkRuleData[] bookmarkRules, PaginationData paginationData)
		{
			Data = bookmarkRules;
			Pagination = paginationData;
		}

		public GetAllBookmarkRulesResponse(GrpcError error)
		{
			Error = error;
			Data = Array.Empty<BookmarkRuleData>();
			Pagination = new PaginationData();
		}

		[DataMember(Order = 1)]
		[JsonIgnore]
		public override GrpcError? Error { get; set; }

		[DataMember(Order = 2)]
		public override BookmarkRuleData[] Data { get; set; }

		[DataMember(Order = 3)]
		public override PaginationData Pagination { get; set; }
	}
}
