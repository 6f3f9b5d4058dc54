    /*
     * Asks for the questions together with one user's answers, optionally limited to active
     * questions when OnlyActive is set.
     */
    using System.Runtime.Serialization;
    using CYVITIX.Service.Base.Models.Request;
    
    namespace CYVITIX.Bookmarking.Contract.Models.BookmarkQuestion;
    
    [DataContract]
    public class GetQuestionsWithAnswersRequest
    {
        [DataMember(Order = 1)]
        public string UserId { get; set; } = string.Empty;
        
        [DataMember(Order = 2)]
        public bool? OnlyActive { get; set; }
    }
