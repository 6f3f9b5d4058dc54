    using System.Runtime.Serialization;
    using CYVITIX.Service.Base.Models;
    using CYVITIX.Service.Base.Models.Request;
    using CYVITIX.Service.Base.Models.Responses;
    using JsonIgnoreAttribute = System.Text.Json.Serialization.JsonIgnoreAttribute;
    
    namespace CYVITIX.Bookmarking.Contract.Models.BookmarkQuestion;
    
    /// <summary>
    /// Bulk create or update answers for bookmark creation questions.
    /// If RulesGenerated is true, also generates bookmark rules based on the answers.
    /// </summary>
    [DataContract]
    public class CreateBulkBookmarkCreationAnswersRequest
    {
        [DataMember(Order = 1)]
        public string? UserId { get; set; }
    
        [DataMember(Order = 2)]
        public List<BulkAnswerItem> Answers { get; set; } = [];
    
        [DataMember(Order = 3)]
        public bool RulesGenerated { get; set; } = false;
    }
