    /*
     * Reports how many generated bookmarks were saved for which user, or a GrpcError. Unlike the
     * other responses here, it uses explicit constructors, including a public parameterless one.
     */
    using System.Runtime.Serialization;
    using CYVITIX.Service.Base.Models;
    using CYVITIX.Service.Base.Models.Request;
    using CYVITIX.Service.Base.Models.Responses;
    using JsonIgnoreAttribute = System.Text.Json.Serialization.JsonIgnoreAttribute;
    
    namespace CYVITIX.Bookmarking.Contract.Models.BookmarkQuestion;
    
    /// <summary>
    /// Response from saving generated bookmarks.
    /// </summary>
    [DataContract]
    public class SaveGeneratedBookmarksResponse : GrpcResponse
    {
        public SaveGeneratedBookmarksResponse() : this(default, string.Empty) { }
    
        /// <summary>
        /// This constructor assigns both members, overriding their initializers. The other two
        /// constructors chain here with 0 and an empty string.
        /// </summary>
        public SaveGeneratedBookmarksResponse(int savedCount, string userId)
        {
            SavedCount = savedCount;
            UserId = userId;
        }
        public SaveGeneratedBookmarksResponse(GrpcError error): this(default, string.Empty)
        {
            Error = error;
        }
    
        /// <summary>
        /// Error is nullable here, so a success response built by these constructors leaves it
        /// null.
        /// </summary>
        [JsonIgnore]
        [DataMember(Order = 1)]
        public override GrpcError? Error { get; set; }
    
        [DataMember(Order = 2)]
        public int SavedCount { get; set; } = 0;
    
        [DataMember(Order = 3)]
        public string UserId { get; set; } = string.Empty;
    }
