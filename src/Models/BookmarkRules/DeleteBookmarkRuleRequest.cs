/*
 * Identifies the rule to delete by its string id, which defaults to empty.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkRules
{
	[DataContract]
	public class DeleteBookmarkRuleRequest
	{
		[DataMember(Order = 1)]
		public string Id { get; set; } = string.Empty;
	}
}
