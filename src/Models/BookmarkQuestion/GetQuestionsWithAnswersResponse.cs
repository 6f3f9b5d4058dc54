    /*
     * Returns the list of questions with their answers, or a GrpcError.
     */
    using System.Runtime.Serialization;
    using CYVITIX.Service.Base.Models;
    using CYVITIX.Service.Base.Models.Responses;
    using JsonIgnoreAttribute = System.Text.Json.Serialization.JsonIgnoreAttribute;
    
    namespace CYVITIX.Bookmarking.Contract.Models.BookmarkQuestion;
    
    [DataContract]
    public class GetQuestionsWithAnswersResponse(List<QuestionWithAnswerData> questions) : GrpcResponse
    {
        /// <summary>
        /// Error responses get a new empty list, so on error Questions is an empty list, not null.
        /// </summary>
        public GetQuestionsWithAnswersResponse(GrpcError error) : this(new List<QuestionWithAnswerData>())
        {
            Error = error;
        }
    
        /// <summary>
        /// Used only for swagger generation
        /// </summary>
        protected GetQuestionsWithAnswersResponse() : this(new List<QuestionWithAnswerData>()) { }
    
        /// <summary>
        /// JsonIgnore keeps Error out of JSON, while DataMember keeps it as member 1.
        /// </summary>
        [JsonIgnore]
        [DataMember(Order = 1)]
        public override GrpcError Error { get; set; }
    
        [DataMember(Order = 2)]
        public List<QuestionWithAnswerData> Questions { get; set; } = questions;
    }
