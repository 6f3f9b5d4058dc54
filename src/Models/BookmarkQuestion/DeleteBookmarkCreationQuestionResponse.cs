    /*
     * Reports whether a question was deleted, or carries a GrpcError.
     */
    using System.Runtime.Serialization;
    using CYVITIX.Service.Base.Models;
    using CYVITIX.Service.Base.Models.Request;
    using CYVITIX.Service.Base.Models.Responses;
    using JsonIgnoreAttribute = System.Text.Json.Serialization.JsonIgnoreAttribute;
    
    namespace CYVITIX.Bookmarking.Contract.Models.BookmarkQuestion;
    
    [DataContract]
    public class DeleteBookmarkCreationQuestionResponse(bool isDeleted) : GrpcResponse
    {
        /// <summary>
        /// default(bool) is false, so an error response also reports IsDeleted as false. Check
        /// Error to tell a failure from a plain false result.
        /// </summary>
        public DeleteBookmarkCreationQuestionResponse(GrpcError error) : this(default(bool))
        {
            Error = error;
        }
    
        /// <summary>
        /// Used only for swagger generation
        /// </summary>
        protected DeleteBookmarkCreationQuestionResponse() : this(default(bool)) { }
    
        /// <summary>
        /// JsonIgnore keeps Error out of JSON, while DataMember keeps it as member 1.
        /// </summary>
        [JsonIgnore]
        [DataMember(Order = 1)]
        public override GrpcError Error { get; set; }
    
        [DataMember(Order = 2)]
        public bool IsDeleted { get; set; } = isDeleted;
    }
