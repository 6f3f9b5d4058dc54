/*
 * Plain holder of four string settings, none with a default, so each stays null until set.
 */
namespace CYVITIX.Bookmarking.Contract.Models;

public class OpenAIConfiguration
{
    public string OpenAPIKey { get; set; }
    public string OpenAPIChatModel { get; set; }
    public string QuestionAnsweringSystemMessage { get; set; }
    public string BookmarkJsonSchema { get; set; }
}
