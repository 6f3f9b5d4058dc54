    /*
     * Names the bookmark event to delete by Id. Id starts as an empty string rather than null, so
     * an unset request still carries a string value.
     */
    using System.Runtime.Serialization;
    using CYVITIX.Service.Base.Models;
    using CYVITIX.Service.Base.Models.Request;
    using CYVITIX.Service.Base.Models.Responses;
    using JsonIgnoreAttribute = System.Text.Json.Serialization.JsonIgnoreAttribute;
    
    namespace CYVITIX.Bookmarking.Contract.Models.BookmarkEvents;
    
    [DataContract]
    public class DeleteBookmarkEventRequest
    {
        [DataMember(Order = 1)]
        public string Id { get; set; } = string.Empty;
    }
