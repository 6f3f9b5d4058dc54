/*
 * Query for listing rules: a paging block plus filters on search text, inactive state, rule type,
 * favourites, user and team.
 */
using System.Runtime.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Request;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkRules
{
	[DataContract]
	public class GetAllBookmarkRulesRequest
	{
		/// <summary>
		/// The protected constructor leaves PagedData null; the public one requires it.
		/// </summary>
		protected GetAllBookmarkRulesRequest()
		{
			PagedData = null;
		}

		public GetAllBookmarkRulesRequest(GrpcPagedRequest pagedData)
		{
			PagedData = pagedData;
		}

		[DataMember(Order = 1)]
		public GrpcPagedRequest PagedData { get; set; }

		/// <summary>
		/// SearchTerm and TeamId default to empty strings rather than null, and OnlyInactive starts
		/// as false although it is nullable.
		/// </summary>
		[DataMember(Order = 2)]
		public string SearchTerm { get; set; } = string.Empty;

		[DataMember(Order = 3)]
		public bool? OnlyInactive { get; set; } = false;

        [DataMember(Order = 4)]
        public string? RuleType { get; set; }

        [DataMember(Order = 5)]
        public bool? OnlyFavorites { get; set; }

        [DataMember(Order = 6)]
        public string? UserId { get; set; }

        [DataMember(Order = 7)]
        public string TeamId { get; set; } = string.Empty;

        [DataMember(Order = 8)]
        public bool ExcludeAssignedToTeam { get; set; }
	}
}
