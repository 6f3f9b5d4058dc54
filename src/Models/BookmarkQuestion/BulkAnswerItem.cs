    /*
     * Pairs a question Id with its answer strings for one entry of a bulk answer request. Both
     * default to empty values rather than null, so an item missing either field still deserializes
     * to usable, if empty, values.
     */
    using System.Runtime.Serialization;
    using CYVITIX.Service.Base.Models;
    using CYVITIX.Service.Base.Models.Request;
    using CYVITIX.Service.Base.Models.Responses;
    using JsonIgnoreAttribute = System.Text.Json.Serialization.JsonIgnoreAttribute;
    
    namespace CYVITIX.Bookmarking.Contract.Models.BookmarkQuestion;
    
    /// <summary>
    /// Item for bulk answer creation
    /// </summary>
    [DataContract]
    public class BulkAnswerItem
    {
        [DataMember(Order = 1)]
        public string QuestionId { get; set; } = string.Empty;
    
        [DataMember(Order = 2)]
        public List<string> AnswerValue { get; set; } = [];
    }
