    /*
     * Identifies a rule group by a numeric long Id. JsonIgnore leaves Id out of JSON, so it has to
     * be set outside the body.
     */
    using System.Runtime.Serialization;
    using Newtonsoft.Json;
    using CYVITIX.Service.Base.Models;
    using CYVITIX.Service.Base.Models.Responses;
    using JsonIgnoreAttribute = System.Text.Json.Serialization.JsonIgnoreAttribute;
    
    namespace CYVITIX.Bookmarking.Contract.Models.BookmarkRuleGroups;
    
    [DataContract]
    public class GetBookmarkRuleGroupByIdRequest
    {
        [DataMember(Order = 1)]
        [JsonIgnore]
        public long Id { get; set; }
    }
