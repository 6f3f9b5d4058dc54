/*
 * Identifies one rule by id; JsonIgnore keeps Id out of JSON but not out of the contract.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkRules
{
	[DataContract]
	public class GetBookmarkRuleByIdRequest
	{
		[DataMember(Order = 1)]
		[JsonIgnore]
		public string Id { get; set; } = string.Empty;
	}
}
