/*
 * Response to a rule update carrying either the updated rule or an error, per the public
 * constructor used; the protected constructor leaves both null.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkRules
{
    [DataContract]
    public class UpdateBookmarkRuleResponse : Service.Base.Models.Responses.GrpcResponse
	{
        protected UpdateBookmarkRuleResponse() { }

        public UpdateBookmarkRuleResponse(BookmarkRuleData bookmarkRule)
        {
            BookmarkRule = bookmarkRule;
        }

        public UpdateBookmarkRuleResponse(Service.Base.Models.GrpcError error)
        {
            Error = error;
        }

        /// <summary>
        /// Omitted from JSON by JsonIgnore but kept as contract member 1.
        /// </summary>
        [DataMember(Order = 1)]
		[JsonIgnore]
        public override Service.Base.Models.GrpcError? Error { get; set; }

        [DataMember(Order = 2)]
        public BookmarkRuleData? BookmarkRule { get; set; }
    }
}
