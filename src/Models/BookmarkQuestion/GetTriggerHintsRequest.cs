    /*
     * Carries the context text for a bookmark plus optional presentation, matching and
     * notification settings.
     */
    using System.Runtime.Serialization;
    using CYVITIX.Service.Base.Models;
    using CYVITIX.Service.Base.Models.Request;
    using CYVITIX.Service.Base.Models.Responses;
    
    namespace CYVITIX.Bookmarking.Contract.Models.BookmarkQuestion;
    
    /// <summary>
    /// Request to get bookmark identifier status for a bookmark creation session.
    /// </summary>
    [DataContract]
    public class GetTriggerHintsRequest
    {
        /// <summary>
        /// BookmarkContext is the only member with a non-null default (an empty string). Every
        /// other member is nullable, so an omitted setting arrives as null.
        /// </summary>
        [DataMember(Order = 1)]
        public string BookmarkContext { get; set; } = string.Empty;
    
        [DataMember(Order = 2)]
        public string? BookmarkName { get; set; }
    
        [DataMember(Order = 3)]
        public string? UserId { get; set; }
    
        [DataMember(Order = 4)]
        public string? Colour { get; set; }
    
        [DataMember(Order = 5)]
        public string? Icon { get; set; }
    
        /// <summary>
        /// Threshold and CaptureLimit have no range checks here, so any double or int passes
        /// through.
        /// </summary>
        [DataMember(Order = 6)]
        public double? Threshold { get; set; }
    
        /// <summary>
        /// Notifiers is itself nullable rather than defaulting to an empty list, so null and an
        /// empty list are distinct inputs.
        /// </summary>
        [DataMember(Order = 7)]
        public List<string>? Notifiers { get; set; }
    
        [DataMember(Order = 8)]
        public bool? IsActive { get; set; }
    
        [DataMember(Order = 9)]
        public bool? IsFavorite { get; set; }
    
        [DataMember(Order = 10)]
        public int? CaptureLimit { get; set; }
    }
