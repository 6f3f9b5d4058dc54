/*
 * Result of a bulk rule request, built either from a success flag or from one or more error
 * entries.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkRules
{
    [DataContract]
    public class BulkBookmarkRulesResponse : Service.Base.Models.Responses.GrpcResponse
    {
        protected BulkBookmarkRulesResponse() { }

        public BulkBookmarkRulesResponse(bool isSuccess)
        {
            IsSuccess = isSuccess;
        }

        /// <summary>
        /// Appends the single entry to ListOfErrors, which already holds an empty list from its
        /// initializer; IsSuccess stays false.
        /// </summary>
        public BulkBookmarkRulesResponse(BulkBookmarkRuleResponseData errorDetails)
        {
            ListOfErrors ??= new();
            ListOfErrors.Add(errorDetails);
        }
        /// <summary>
        /// Stores the caller's list as is, so a null argument replaces the empty default with null.
        /// </summary>
        public BulkBookmarkRulesResponse(List<BulkBookmarkRuleResponseData> errorDetails)
        {
            ListOfErrors = errorDetails;
        }

        [DataMember(Order = 1)]
        [JsonIgnore]
        public override Service.Base.Models.GrpcError? Error { get; set; }

        [DataMember(Order = 2)]
        public bool IsSuccess { get; set; }

        [DataMember(Order = 3)]
        public List<BulkBookmarkRuleResponseData> ListOfErrors { get; set; } = new();
    }
}
