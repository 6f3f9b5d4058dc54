    /*
     * Returns either the created question as Data or a GrpcError.
     */
    using System.Runtime.Serialization;
    using CYVITIX.Service.Base.Models;
    using CYVITIX.Service.Base.Models.Request;
    using CYVITIX.Service.Base.Models.Responses;
    using JsonIgnoreAttribute = System.Text.Json.Serialization.JsonIgnoreAttribute;
    
    namespace CYVITIX.Bookmarking.Contract.Models.BookmarkQuestion;
    
    [DataContract]
    public class CreateBookmarkCreationQuestionResponse(BookmarkCreationQuestionData data) : GrpcResponse
    {
        /// <summary>
        /// default(BookmarkCreationQuestionData)! is null with the nullable warning suppressed, so
        /// an error response carries a null Data.
        /// </summary>
        public CreateBookmarkCreationQuestionResponse(GrpcError error) : this(default(BookmarkCreationQuestionData)!)
        {
            Error = error;
        }
    
        /// <summary>
        /// Used only for swagger generation
        /// </summary>
        protected CreateBookmarkCreationQuestionResponse() : this(default(BookmarkCreationQuestionData)!) { }
    
        /// <summary>
        /// JsonIgnore omits Error from JSON, while DataMember keeps it as contract member 1.
        /// </summary>
        [JsonIgnore]
        [DataMember(Order = 1)]
        public override GrpcError Error { get; set; }
    
        [DataMember(Order = 2)]
        public BookmarkCreationQuestionData Data { get; set; } = data;
    }
