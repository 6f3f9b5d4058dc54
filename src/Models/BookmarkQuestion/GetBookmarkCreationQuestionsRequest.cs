    /*
     * Requests a page of bookmark creation questions, with optional filters on active state and
     * tenant.
     */
    using System.Runtime.Serialization;
    using CYVITIX.Service.Base.Models;
    using CYVITIX.Service.Base.Models.Request;
    using CYVITIX.Service.Base.Models.Responses;
    using JsonIgnoreAttribute = System.Text.Json.Serialization.JsonIgnoreAttribute;
    
    namespace CYVITIX.Bookmarking.Contract.Models.BookmarkQuestion;
    
    [DataContract]
    public class GetBookmarkCreationQuestionsRequest(GrpcPagedRequest pagedData)
    {
        /// <summary>
        /// Used only for swagger generation
        /// </summary>
        protected GetBookmarkCreationQuestionsRequest() : this(null!) { }
    
        /// <summary>
        /// PagedData comes from the primary constructor. The protected parameterless constructor
        /// passes null, so a request built that way has no paging data.
        /// </summary>
        [DataMember(Order = 1)]
        public GrpcPagedRequest PagedData { get; set; } = pagedData;
    
        /// <summary>
        /// OnlyActive and TenantCode are nullable, which lets a caller leave either filter unset.
        /// </summary>
        [DataMember(Order = 2)]
        public bool? OnlyActive { get; set; }

        [DataMember(Order = 3)]
        public string? TenantCode { get; set; }
    }
