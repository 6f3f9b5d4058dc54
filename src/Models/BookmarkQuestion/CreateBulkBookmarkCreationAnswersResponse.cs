    /*
     * Reports the outcome of a bulk answer save: the saved answers and a count, or a GrpcError.
     */
    using System.Runtime.Serialization;
    using CYVITIX.Service.Base.Models;
    using CYVITIX.Service.Base.Models.Request;
    using CYVITIX.Service.Base.Models.Responses;
    using JsonIgnoreAttribute = System.Text.Json.Serialization.JsonIgnoreAttribute;
    
    namespace CYVITIX.Bookmarking.Contract.Models.BookmarkQuestion;
    
    [DataContract]
    public class CreateBulkBookmarkCreationAnswersResponse(List<BookmarkCreationAnswerData> answers, int createdCount) : GrpcResponse
    {
        /// <summary>
        /// On error, Answers is a fresh empty list and CreatedCount is 0, so readers can iterate
        /// and count without null checks.
        /// </summary>
        public CreateBulkBookmarkCreationAnswersResponse(GrpcError error) : this(new List<BookmarkCreationAnswerData>(), 0)
        {
            Error = error;
        }
    
        /// <summary>
        /// Used only for swagger generation
        /// </summary>
        protected CreateBulkBookmarkCreationAnswersResponse() : this(new List<BookmarkCreationAnswerData>(), 0) { }
    
        [JsonIgnore]
        [DataMember(Order = 1)]
        public override GrpcError Error { get; set; }
    
        /// <summary>
        /// CreatedCount is passed separately from Answers, so nothing here forces it to equal
        /// Answers.Count.
        /// </summary>
        [DataMember(Order = 2)]
        public int CreatedCount { get; set; } = createdCount;
    
        [DataMember(Order = 3)]
        public List<BookmarkCreationAnswerData> Answers { get; set; } = answers;
    }
