using System.Text.Json.Serialization;
using Newtonsoft.Json.Converters;

namespace CYVITIX.Bookmarking.Contract.Enums
{
    /// <summary>
    /// Template purpose grouping.
    /// </summary>
    // To improve swagger feedback, we define this template type as a string
    [JsonConverter(typeof(JsonStringEnumConverter))]
    [Newtonsoft.Json.JsonConverter(typeof(StringEnumConverter))]
    public enum BookmarkTemplateType
    {
        /// <summary>
        /// Standard bookmark templates.
        /// </summary>
        Bookmark,
        /// <summary>
        /// Templates applied by the action engine.
        /// </summary>
        ActionEngine,
        /// <summary>
        /// Templates applied through call assistance.
        /// </summary>
        CallAssist
    }
}
