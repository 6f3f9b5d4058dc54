/*
 * Input for updating a rule: the rule's id plus the same editable fields as rule creation.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models.BookmarkRules
{
	/// <summary>
	/// All fields are nullable with no defaults, so an omitted field arrives as null rather than as
	/// a default value.
	/// </summary>
	[DataContract]
	public class UpdateBookmarkRuleRequest
	{
        /// <summary>
        /// Id has JsonIgnore, so JSON bodies neither write nor read it, while contract
        /// serialization still carries it as member 1.
        /// </summary>
        [DataMember(Order = 1)]
        [JsonIgnore]
        public string? Id { get; set; }

        [DataMember(Order = 2)]
        public string? Name { get; set; }

        [DataMember(Order = 3)]
        public string? Description { get; set; }

        [DataMember(Order = 4)]
        public List<string>? Values { get; set; }

        [DataMember(Order = 5)]
        public string? RuleType { get; set; }

        [DataMember(Order = 6)]
        public double? Threshold { get; set; }

        [DataMember(Order = 7)]
        public string? Channel { get; set; }

        [DataMember(Order = 8)]
        public string? BookmarkType { get; set; }

        [DataMember(Order = 9)]
        public List<string>? Notifiers { get; set; }

        [DataMember(Order = 10)]
        public bool? IsActive { get; set; }

        [DataMember(Order = 11)]
        public string? Colour { get; set; }

        [DataMember(Order = 12)]
        public string? Icon { get; set; }

        [DataMember(Order = 13)]
        public bool? IsFavorite { get; set; }

        [DataMember(Order = 14)]
        public string? Visibility { get; set; }

        /// <summary>
        /// A null CaptureLimit differs from zero; likewise a null IsActive or IsFavorite differs
        /// from false.
        /// </summary>
        [DataMember(Order = 15)]
        public int? CaptureLimit { get; set; }

        [DataMember(Order = 16)]
        public List<string>? Actions { get; set; }

        [DataMember(Order = 17)]
        public string? Content { get; set; }
    }
}
