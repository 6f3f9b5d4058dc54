    /*
     * Returns a BookmarkId string or a GrpcError.
     */
    using System.Runtime.Serialization;
    using CYVITIX.Service.Base.Models;
    using CYVITIX.Service.Base.Models.Responses;
    using JsonIgnoreAttribute = System.Text.Json.Serialization.JsonIgnoreAttribute;
    
    namespace CYVITIX.Bookmarking.Contract.Models.BookmarkQuestion;
    
    /// <summary>
    /// Bookmark creation response, including new bookmark identifier.
    /// </summary>
    [DataContract]
    public class GetTriggerHintsResponse(string bookmarkId) : GrpcResponse
    {
        /// <summary>
        /// default(string)! is null, so an error response has a null BookmarkId even though the
        /// property type is non-nullable.
        /// </summary>
        public GetTriggerHintsResponse(GrpcError error) : this(default(string)!)
        {
            Error = error;
        }
    
        /// <summary>
        /// Used only for swagger generation
        /// </summary>
        protected GetTriggerHintsResponse() : this(default(string)!) { }
    
        /// <summary>
        /// JsonIgnore omits Error from JSON, while DataMember keeps it as member 1.
        /// </summary>
        [JsonIgnore]
        [DataMember(Order = 1)]
        public override GrpcError Error { get; set; }
    
        [DataMember(Order = 2)]
        public string BookmarkId { get; set; } = bookmarkId;
    }
