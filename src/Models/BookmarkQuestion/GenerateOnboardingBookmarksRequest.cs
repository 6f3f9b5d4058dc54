    using System.Runtime.Serialization;
    using CYVITIX.Service.Base.Models;
    using CYVITIX.Service.Base.Models.Request;
    using CYVITIX.Service.Base.Models.Responses;
    using JsonIgnoreAttribute = System.Text.Json.Serialization.JsonIgnoreAttribute;
    
    namespace CYVITIX.Bookmarking.Contract.Models.BookmarkQuestion;
    
    /// <summary>
    /// Request to generate bookmarks based on onboarding questions and answers.
    /// The service will call an external ML API with the user's onboarding data.
    /// </summary>
    [DataContract]
    public class GenerateOnboardingBookmarksRequest
    {
        [DataMember(Order = 1)]
        public string UserId { get; set; } = string.Empty;
    }
