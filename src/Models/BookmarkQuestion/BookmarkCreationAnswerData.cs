    /*
     * Stores a user's answer to one creation question, with the answer held as a list of strings
     * so single and multiple answers share one shape.
     */
    using System.Runtime.Serialization;
    using CYVITIX.Service.Base.Models;
    using CYVITIX.Service.Base.Models.Request;
    using CYVITIX.Service.Base.Models.Responses;
    using JsonIgnoreAttribute = System.Text.Json.Serialization.JsonIgnoreAttribute;
    
    namespace CYVITIX.Bookmarking.Contract.Models.BookmarkQuestion;
    
    /// <summary>
    /// Answer for a bookmark creation question (or all bookmark creation questions for a user).
    /// </summary>
    [DataContract]
    public class BookmarkCreationAnswerData
    {
        [DataMember(Order = 1)]
        public string Id { get; set; } = string.Empty;
    
        [DataMember(Order = 2)]
        public string? UserId { get; set; }
    
        [DataMember(Order = 3)]
        public string QuestionId { get; set; } = string.Empty;
    
        /// <summary>
        /// AnswerValue starts as an empty list rather than null, so readers can enumerate it
        /// without a null check.
        /// </summary>
        [DataMember(Order = 4)]
        public List<string> AnswerValue { get; set; } = [];
    
        [DataMember(Order = 5)]
        public DateTime AnsweredAt { get; set; }
    
        /// <summary>
        /// RulesGenerated defaults to false and RulesGeneratedAt stays null until a caller sets
        /// them. Nothing here ties the two together.
        /// </summary>
        [DataMember(Order = 6)]
        public bool RulesGenerated { get; set; } = false;
    
        [DataMember(Order = 7)]
        public DateTime? RulesGeneratedAt { get; set; }
    }
