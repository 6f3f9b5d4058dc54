    /*
     * Returns a page of BookmarkRuleGroupData with pagination through the GrpcPagedListResponse
     * base, or a GrpcError.
     */
    using System.Runtime.Serialization;
    using Newtonsoft.Json;
    using CYVITIX.Service.Base.Models;
    using CYVITIX.Service.Base.Models.Responses;
    using JsonIgnoreAttribute = System.Text.Json.Serialization.JsonIgnoreAttribute;
    
    namespace CYVITIX.Bookmarking.Contract.Models.BookmarkRuleGroups;
    
    [DataContract]
    public class GetAllBookmarkRuleGroupsResponse(BookmarkRuleGroupData[] bookmarkRuleGroups, 
        PaginationData paginationData) : GrpcPagedListResponse<BookmarkRuleGroupData>(bookmarkRuleGroups, 
        paginationData)
    {
        /// <summary>
        /// The error path passes an empty array and a new PaginationData, so both are non-null when
        /// Error is set.
        /// </summary>
        public GetAllBookmarkRuleGroupsResponse(GrpcError error) : this(System.Array.Empty<BookmarkRuleGroupData>(), new PaginationData())
        {
            Error = error;
        }
    
        /// <summary>
        /// Used only for swagger generation
        /// </summary>
        protected GetAllBookmarkRuleGroupsResponse() : this(System.Array.Empty<BookmarkRuleGroupData>(), new PaginationData()) { }
    
        /// <summary>
        /// This file imports Newtonsoft.Json and also aliases JsonIgnoreAttribute to the
        /// System.Text.Json type. The attribute keeps Error out of JSON, while DataMember keeps it
        /// as member 1.
        /// </summary>
        [JsonIgnore]
        [DataMember(Order = 1)]
        public override GrpcError Error { get; set; }
    
        /// <summary>
        /// Data and Pagination are overridden to attach DataMember orders 2 and 3.
        /// </summary>
        [DataMember(Order = 2)]
        public override BookmarkRuleGroupData[] Data { get; set; }
    
        [DataMember(Order = 3)]
        public override PaginationData Pagination { get; set; }
    }
