    /*
     * Describes one bookmark creation question as sent to clients. With its defaults, a new
     * instance is an active, required "choice" question that allows several answers and sits at
     * display order 0.
     */
    using System.Runtime.Serialization;
    using CYVITIX.Service.Base.Models;
    using CYVITIX.Service.Base.Models.Request;
    using CYVITIX.Service.Base.Models.Responses;
    using JsonIgnoreAttribute = System.Text.Json.Serialization.JsonIgnoreAttribute;
    
    namespace CYVITIX.Bookmarking.Contract.Models.BookmarkQuestion;
    
    /// <summary>
    /// Question used for bookmark creation (select all questions view), with support for text, date and choice types.
    /// </summary>
    [DataContract]
    public class BookmarkCreationQuestionData
    {
        [DataMember(Order = 1)]
        public string Id { get; set; } = string.Empty;
    
        [DataMember(Order = 2)]
        public string Name { get; set; } = string.Empty;
    
        [DataMember(Order = 3)]
        public string? Description { get; set; }
    
        /// <summary>
        /// Type is a free string defaulting to "choice". No check here limits it to text, date or
        /// choice.
        /// </summary>
        [DataMember(Order = 4)]
        public string Type { get; set; } = "choice";
    
        [DataMember(Order = 5)]
        public bool Required { get; set; } = true;
    
        [DataMember(Order = 6)]
        public string ParamCode { get; set; } = string.Empty; // Parameter/field code name
    
        /// <summary>
        /// Choices starts as an empty list, so callers can read it without a null check even for
        /// question types that have no choices.
        /// </summary>
        [DataMember(Order = 7)]
        public List<string> Choices { get; set; } = [];
    
        [DataMember(Order = 8)]
        public string? Placeholder { get; set; } // Placeholder text for input

        /// <summary>
        /// DisplayOrder defaults to 0, so questions created without one all share the same
        /// position.
        /// </summary>
        [DataMember(Order = 9)]
        public int DisplayOrder { get; set; } = 0;

        [DataMember(Order = 10)]
        public bool IsActive { get; set; } = true;

        [DataMember(Order = 11)]
        public bool AllowMultiple { get; set; } = true;
    }
