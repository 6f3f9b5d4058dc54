    /*
     * Returns one BookmarkRuleGroupData or a GrpcError.
     */
    using System.Runtime.Serialization;
    using Newtonsoft.Json;
    using CYVITIX.Service.Base.Models;
    using CYVITIX.Service.Base.Models.Responses;
    using JsonIgnoreAttribute = System.Text.Json.Serialization.JsonIgnoreAttribute;
    
    namespace CYVITIX.Bookmarking.Contract.Models.BookmarkRuleGroups;
    
    [DataContract]
    public class GetBookmarkRuleGroupByIdResponse(BookmarkRuleGroupData bookmarkRuleGroup) : GrpcResponse
    {
        /// <summary>
        /// On error, BookmarkRuleGroup is null because default(BookmarkRuleGroupData)! is passed
        /// despite the non-nullable type, and Error carries the cause.
        /// </summary>
        public GetBookmarkRuleGroupByIdResponse(GrpcError error) : this(default(BookmarkRuleGroupData)!)
        {
            Error = error;
        }
    
        /// <summary>
        /// Used only for swagger generation
        /// </summary>
        protected GetBookmarkRuleGroupByIdResponse() : this(default(BookmarkRuleGroupData)!) { }
    
        /// <summary>
        /// JsonIgnore omits Error from JSON, while DataMember keeps it as member 1.
        /// </summary>
        [JsonIgnore]
        [DataMember(Order = 1)]
        public override GrpcError Error { get; set; }
    
        [DataMember(Order = 2)]
        public BookmarkRuleGroupData BookmarkRuleGroup { get; set; } = bookmarkRuleGroup;
    }
