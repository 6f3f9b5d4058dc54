/*
 * Wraps the rows of a bulk rule request; BookmarkRules has no initializer, so it stays null until
 * assigned.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkRules
{
	[DataContract]
	public class CreateBulkBookmarkRuleRequestCommand
    {
        [DataMember(Order = 1)]
        public List<CreateBulkBookmarkRuleRequest> BookmarkRules { get; set; }
    }
}
