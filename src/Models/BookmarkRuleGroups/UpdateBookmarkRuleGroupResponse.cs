    /*
     * Returns the updated rule group or a GrpcError.
     */
    using System.Runtime.Serialization;
    using CYVITIX.Service.Base.Models;
    using CYVITIX.Service.Base.Models.Responses;
    using JsonIgnoreAttribute = System.Text.Json.Serialization.JsonIgnoreAttribute;
    
    namespace CYVITIX.Bookmarking.Contract.Models.BookmarkRuleGroups;
    
    [DataContract]
    public class UpdateBookmarkRuleGroupResponse(BookmarkRuleGroupData bookmarkRuleGroup) : GrpcResponse
    {
        /// <summary>
        /// An error response has a null BookmarkRuleGroup, since default(BookmarkRuleGroupData)! is
        /// null.
        /// </summary>
        public UpdateBookmarkRuleGroupResponse(GrpcError error) : this(default(BookmarkRuleGroupData)!)
        {
            Error = error;
        }
    
        /// <summary>
        /// Used only for swagger generation
        /// </summary>
        protected UpdateBookmarkRuleGroupResponse() : this(default(BookmarkRuleGroupData)!) { }
    
        /// <summary>
        /// JsonIgnore keeps Error out of JSON, while DataMember keeps it as member 1.
        /// </summary>
        [JsonIgnore]
        [DataMember(Order = 1)]
        public override GrpcError Error { get; set; }
    
        [DataMember(Order = 2)]
        public BookmarkRuleGroupData BookmarkRuleGroup { get; set; } = bookmarkRuleGroup;
    }
