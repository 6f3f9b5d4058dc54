using System.Text.Json.Serialization;
using Newtonsoft.Json.Converters;
namespace CYVITIX.Bookmarking.Contract.Enums
{
    // To improve swagger feedback, we define this template type as a string
    [JsonConverter(typeof(JsonStringEnumConverter))]
    [Newtonsoft.Json.JsonConverter(typeof(StringEnumConverter))]
    public enum BookmarkType
    {
        Automated,
        Manual
    }
}
