    /*
     * Carries the bookmarks produced for a user back into the service, tagged with the user and a
     * correlation id. Each entry is a GeneratedBookmarkData with a name, optional text and display
     * fields, and a list of trigger strings.
     */
    using System.Runtime.Serialization;
    using Microsoft.AspNetCore.Mvc;
    using CYVITIX.Service.Base.Models;
    using CYVITIX.Service.Base.Models.Request;
    using CYVITIX.Service.Base.Models.Responses;
    using JsonIgnoreAttribute = System.Text.Json.Serialization.JsonIgnoreAttribute;
    
    namespace CYVITIX.Bookmarking.Contract.Models.BookmarkQuestion;
    
    /// <summary>
    /// Request to save generated bookmarks from the ML model callback.
    /// </summary>
    [DataContract]
    public class SaveGeneratedBookmarksRequest
    {
        [DataMember(Order = 1)]
        public string UserId { get; set; } = string.Empty;
    
        /// <summary>
        /// CorrelationId defaults to an empty string, so a callback sent without one still
        /// deserializes but has no value to match.
        /// </summary>
        [DataMember(Order = 2)]
        public string CorrelationId { get; set; } = string.Empty;
    
        [DataMember(Order = 3)]
        public List<GeneratedBookmarkData> Bookmarks { get; set; } = [];
    }
    
    /// <summary>
    /// Single bookmark data from the ML model.
    /// </summary>
    [DataContract]
    public class GeneratedBookmarkData
    {
        /// <summary>
        /// Name and Triggers default to empty values, while the other members stay null when
        /// absent.
        /// </summary>
        [DataMember(Order = 1)]
        public string Name { get; set; } = string.Empty;
    
        [DataMember(Order = 2)]
        public string? Description { get; set; }
    
        [DataMember(Order = 3)]
        public string? Content { get; set; }
    
        [DataMember(Order = 4)]
        public List<string> Triggers { get; set; } = [];
    
        [DataMember(Order = 5)]
        public string? Colour { get; set; }
    
        [DataMember(Order = 6)]
        public string? Icon { get; set; }
    }
