    /*
     * Carries one bookmark event record across the service contract. Every member is nullable, so
     * a missing value arrives as null rather than as a default such as false or zero. Each
     * DataMember Order number fixes that member's place in the data contract, so renumbering or
     * reusing one changes how serialized events line up on each side.
     */
    using System.Runtime.Serialization;
    using CYVITIX.Service.Base.Models;
    using CYVITIX.Service.Base.Models.Request;
    using CYVITIX.Service.Base.Models.Responses;
    using JsonIgnoreAttribute = System.Text.Json.Serialization.JsonIgnoreAttribute;
    
    namespace CYVITIX.Bookmarking.Contract.Models.BookmarkEvents;
    
    [DataContract]
    public class BookmarkEventData
    {
        [DataMember(Order = 1)]
        public string? Id { get; set; }
        
        [DataMember(Order = 2)]
        public string? CallId { get; set; }
        
        [DataMember(Order = 3)]
        public string? RuleId { get; set; }
        
        [DataMember(Order = 4)]
        public string? MatchedText { get; set; }
        
        [DataMember(Order = 5)]
        public double? Confidence { get; set; }
        
        [DataMember(Order = 6)]
        public string? Channel { get; set; }
        
        [DataMember(Order = 7)]
        public double? OffsetSeconds { get; set; }
        
        [DataMember(Order = 8)]
        public DateTime? Timestamp { get; set; }
        
        [DataMember(Order = 9)]
        public string? LegacyBookmarkId { get; set; }
        
        /// <summary>
        /// ActionsExecuted and ActionsExecutedAt are separate nullable members. Nothing here keeps
        /// them consistent, so a true flag can arrive with a null time.
        /// </summary>
        [DataMember(Order = 10)]
        public bool? ActionsExecuted { get; set; }
        
        [DataMember(Order = 11)]
        public DateTime? ActionsExecutedAt { get; set; }
        
        [DataMember(Order = 12)]
        public DateTime? CreatedDate { get; set; }
        
        [DataMember(Order = 13)]
        public DateTime? ModifiedDate { get; set; }
        
        [DataMember(Order = 14)]
        public bool? IsDeleted { get; set; }
    }
