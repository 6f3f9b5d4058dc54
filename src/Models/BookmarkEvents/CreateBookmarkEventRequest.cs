    /*
     * Holds the input for creating a bookmark event. It has the members of BookmarkEventData
     * without the Id and the action, audit and deletion fields. Its order numbers restart from
     * one, so CallId is member 1 here but member 2 in BookmarkEventData.
     */
    using System.Runtime.Serialization;
    using CYVITIX.Service.Base.Models;
    using CYVITIX.Service.Base.Models.Request;
    using CYVITIX.Service.Base.Models.Responses;
    using JsonIgnoreAttribute = System.Text.Json.Serialization.JsonIgnoreAttribute;
    
    namespace CYVITIX.Bookmarking.Contract.Models.BookmarkEvents;
    
    [DataContract]
    public class CreateBookmarkEventRequest
    {
        [DataMember(Order = 1)]
        public string? CallId { get; set; }
        
        [DataMember(Order = 2)]
        public string? RuleId { get; set; }
        
        [DataMember(Order = 3)]
        public string? MatchedText { get; set; }
        
        [DataMember(Order = 4)]
        public double? Confidence { get; set; }
        
        [DataMember(Order = 5)]
        public string? Channel { get; set; }
        
        [DataMember(Order = 6)]
        public double? OffsetSeconds { get; set; }
        
        [DataMember(Order = 7)]
        public DateTime? Timestamp { get; set; }
        
        [DataMember(Order = 8)]
        public string? LegacyBookmarkId { get; set; }
    }
