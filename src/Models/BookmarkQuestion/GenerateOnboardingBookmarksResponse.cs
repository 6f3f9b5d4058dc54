    /*
     * Acknowledges a generation request with a processing flag, a message and an optional
     * CorrelationId, or carries a GrpcError.
     */
    using System.Runtime.Serialization;
    using CYVITIX.Service.Base.Models;
    using CYVITIX.Service.Base.Models.Request;
    using CYVITIX.Service.Base.Models.Responses;
    using JsonIgnoreAttribute = System.Text.Json.Serialization.JsonIgnoreAttribute;
    
    namespace CYVITIX.Bookmarking.Contract.Models.BookmarkQuestion;
    
    /// <summary>
    /// Response from a bookmark generation request.
    /// The generation happens asynchronously via ML API callback.
    /// </summary>
    [DataContract]
    public class GenerateOnboardingBookmarksResponse(bool isProcessing, string message) : GrpcResponse
    {
        /// <summary>
        /// The error constructor yields IsProcessing false and an empty Message, so Error is the
        /// only sign of failure.
        /// </summary>
        public GenerateOnboardingBookmarksResponse(GrpcError error) : this(default, string.Empty)
        {
            Error = error;
        }
    
        /// <summary>
        /// Used only for swagger generation
        /// </summary>
        protected GenerateOnboardingBookmarksResponse() : this(default, string.Empty) { }
    
        /// <summary>
        /// JsonIgnore drops Error from JSON output, while DataMember keeps it in the contract.
        /// </summary>
        [JsonIgnore]
        [DataMember(Order = 1)]
        public override GrpcError Error { get; set; }
    
        [DataMember(Order = 2)]
        public bool IsProcessing { get; set; } = isProcessing;
    
        [DataMember(Order = 3)]
        public string Message { get; set; } = message;
    
        /// <summary>
        /// Neither constructor sets CorrelationId. It stays null unless the caller assigns it after
        /// construction.
        /// </summary>
        [DataMember(Order = 4)]
        public string? CorrelationId { get; set; }
    }
