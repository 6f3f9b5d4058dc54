/*
 * Response to rule creation carrying either the created rule or an error, depending on which
 * public constructor runs; the protected parameterless constructor leaves both null.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkRules
{
    [DataContract]
    public class CreateBookmarkRuleResponse : Service.Base.Models.Responses.GrpcResponse
	{
        protected CreateBookmarkRuleResponse() { }

        public CreateBookmarkRuleResponse(BookmarkRuleData bookmarkRule)
        {
            BookmarkRule = bookmarkRule;
        }

        public CreateBookmarkRuleResponse(Service.Base.Models.GrpcError error)
        {
            Error = error;
        }

        /// <summary>
        /// Error has JsonIgnore, so JSON output omits it while contract serialization still writes
        /// it as member 1.
        /// </summary>
        [DataMember(Order = 1)]
		[JsonIgnore]
        public override Service.Base.Models.GrpcError? Error { get; set; }

        [DataMember(Order = 2)]
        public BookmarkRuleData? BookmarkRule { get; set; }
    }
}
