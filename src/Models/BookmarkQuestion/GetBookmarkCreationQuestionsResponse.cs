    /*
     * Returns an array of questions with pagination details through the GrpcPagedListResponse
     * base, or a GrpcError.
     */
    using System.Runtime.Serialization;
    using CYVITIX.Service.Base.Models;
    using CYVITIX.Service.Base.Models.Request;
    using CYVITIX.Service.Base.Models.Responses;
    using JsonIgnoreAttribute = System.Text.Json.Serialization.JsonIgnoreAttribute;
    
    namespace CYVITIX.Bookmarking.Contract.Models.BookmarkQuestion;
    
    [DataContract]
    public class GetBookmarkCreationQuestionsResponse(
        BookmarkCreationQuestionData[] questions,
        PaginationData paginationData) : GrpcPagedListResponse<BookmarkCreationQuestionData>(questions,
        paginationData)
    {
        /// <summary>
        /// An error response gets an empty array and a new PaginationData, so neither is null when
        /// Error is set.
        /// </summary>
        public GetBookmarkCreationQuestionsResponse(GrpcError error) :
            this(System.Array.Empty<BookmarkCreationQuestionData>(), new PaginationData())
        {
            Error = error;
        }
    
        /// <summary>
        /// Used only for swagger generation
        /// </summary>
        protected GetBookmarkCreationQuestionsResponse() :
            this(System.Array.Empty<BookmarkCreationQuestionData>(), new PaginationData()) { }
    
        /// <summary>
        /// JsonIgnore removes Error from JSON, while DataMember keeps it as member 1.
        /// </summary>
        [JsonIgnore]
        [DataMember(Order = 1)]
        public override GrpcError Error { get; set; }

        /// <summary>
        /// Data and Pagination are overridden here so they carry this contract's DataMember orders
        /// 2 and 3, after Error.
        /// </summary>
        [DataMember(Order = 2)]
        public override BookmarkCreationQuestionData[] Data { get; set; }

        [DataMember(Order = 3)]
        public override PaginationData Pagination { get; set; }
    }
