/*
 * Describes a bookmark rule as returned to callers, covering its values, rule type, threshold and
 * channel, its presentation, notifiers and actions, AI origin, and audit dates.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkRules
{
    /// <summary>
    /// Every member is nullable, so a value the sender did not set can be told apart from false,
    /// zero or an empty list.
    /// </summary>
    [DataContract]
	public class BookmarkRuleData
	{
        /// <summary>
        /// Id is a string here, unlike the long id used by rule groups; group items refer to rules
        /// through a string BookmarkRuleId.
        /// </summary>
        [DataMember(Order = 1)]
        public string? Id { get; set; }

        [DataMember(Order = 2)]
        public string? Name { get; set; }

        [DataMember(Order = 3)]
        public string? Description { get; set; }

        [DataMember(Order = 4)]
        public List<string>? Values { get; set; }

        [DataMember(Order = 5)]
        public string? RuleType { get; set; }

        /// <summary>
        /// Threshold is a nullable double and CaptureLimit a nullable int; neither has a default
        /// other than null.
        /// </summary>
        [DataMember(Order = 6)]
        public double? Threshold { get; set; }

        [DataMember(Order = 7)]
        public string? Channel { get; set; }

        [DataMember(Order = 8)]
        public string? BookmarkType { get; set; }

        [DataMember(Order = 9)]
        public List<string>? Notifiers { get; set; }
        
        [DataMember(Order = 10)]
        public bool? IsAiGenerated { get; set; }

        [DataMember(Order = 11)]
        public string? AiSuggestionId { get; set; }

        [DataMember(Order = 12)]
        public bool? IsActive { get; set; }

        [DataMember(Order = 13)]
        public string? Colour { get; set; }

        [DataMember(Order = 14)]
        public string? Icon { get; set; }

        [DataMember(Order = 15)]
        public bool? IsFavorite { get; set; }

        [DataMember(Order = 16)]
        public string? Visibility { get; set; }

        [DataMember(Order = 17)]
        public int? CaptureLimit { get; set; }

        [DataMember(Order = 18)]
        public DateTime? CreatedDate { get; set; }

        [DataMember(Order = 19)]
        public DateTime? ModifiedDate { get; set; }

        [DataMember(Order = 20)]
        public bool? IsDeleted { get; set; }

        [DataMember(Order = 21)]
        public List<string>? Actions { get; set; }

        [DataMember(Order = 22)]
        public string? Content { get; set; }
    }
}
