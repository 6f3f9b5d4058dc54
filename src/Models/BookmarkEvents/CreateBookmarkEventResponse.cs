    /*
     * Wraps either a created BookmarkEventData or a GrpcError in one response type derived from
     * GrpcResponse.
     */
    using System.Runtime.Serialization;
    using CYVITIX.Service.Base.Models;
    using CYVITIX.Service.Base.Models.Request;
    using CYVITIX.Service.Base.Models.Responses;
    using JsonIgnoreAttribute = System.Text.Json.Serialization.JsonIgnoreAttribute;
    
    namespace CYVITIX.Bookmarking.Contract.Models.BookmarkEvents;
    
    [DataContract]
    public class CreateBookmarkEventResponse(BookmarkEventData bookmarkEvent) : GrpcResponse
    {
        /// <summary>
        /// The error constructor passes a null event, so on failure BookmarkEvent is null despite
        /// its non-nullable type, and Error holds the cause.
        /// </summary>
        public CreateBookmarkEventResponse(GrpcError error) : this((BookmarkEventData)null!)
        {
            Error = error;
        }
    
        /// <summary>
        /// Used only for swagger generation
        /// </summary>
        protected CreateBookmarkEventResponse() : this((BookmarkEventData)null!) { }
    
        /// <summary>
        /// JsonIgnore leaves Error out of JSON output, while DataMember keeps it in the data
        /// contract as member 1.
        /// </summary>
        [JsonIgnore]
        [DataMember(Order = 1)]
        public override GrpcError Error { get; set; }
    
        [DataMember(Order = 2)]
        public BookmarkEventData BookmarkEvent { get; set; } = bookmarkEvent;
    }
