/*
 * Response to a rule delete holding either the IsDeleted outcome or an error; the error
 * constructor leaves IsDeleted false.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkRules
{
	[DataContract]
	public class DeleteBookmarkRuleResponse : Service.Base.Models.Responses.GrpcResponse
	{
        protected DeleteBookmarkRuleResponse() { }

        public DeleteBookmarkRuleResponse(bool isDeleted)
        {
            IsDeleted = isDeleted;
        }

        public DeleteBookmarkRuleResponse(Service.Base.Models.GrpcError error)
        {
            Error = error;
        }

        /// <summary>
        /// Excluded from JSON by JsonIgnore, yet still serialized as contract member 1.
        /// </summary>
        [DataMember(Order = 1)]
		[JsonIgnore]
        public override Service.Base.Models.GrpcError? Error { get; set; }

        [DataMember(Order = 2)]
		public bool IsDeleted { get; set; }
	}
}
