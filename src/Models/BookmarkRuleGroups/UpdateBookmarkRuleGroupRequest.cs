    /*
     * Carries a rule group update: the name, an optional active flag, the rule ids in the group
     * and the assignments. Id is excluded from JSON.
     */
    using System.Runtime.Serialization;
    using CYVITIX.Service.Base.Models;
    using CYVITIX.Service.Base.Models.Responses;
    using JsonIgnoreAttribute = System.Text.Json.Serialization.JsonIgnoreAttribute;
    
    namespace CYVITIX.Bookmarking.Contract.Models.BookmarkRuleGroups;
    
    [DataContract]
    public class UpdateBookmarkRuleGroupRequest
    {
        [DataMember(Order = 1)]
        [JsonIgnore]
        public long Id { get; set; }
    
        [DataMember(Order = 2)]
        public string Name { get; set; } = string.Empty;
    
        /// <summary>
        /// IsActive is nullable, so a request can leave the active state unset. Both lists default
        /// to empty rather than null.
        /// </summary>
        [DataMember(Order = 3)]
        public bool? IsActive { get; set; }
    
        [DataMember(Order = 4)]
        public List<string> BookmarkRuleIds { get; set; } = [];
    
        [DataMember(Order = 5)]
        public List<BookmarkRuleGroupAssignmentInput> Assignments { get; set; } = [];
    }
