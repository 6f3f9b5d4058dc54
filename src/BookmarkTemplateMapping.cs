/*
 * Maps each CSV row, by zero-based column position, onto a CreateBulkBookmarkTemplateRequest, so
 * TinyCsvParser can build one request per row.
 */
using TinyCsvParser;
using CYVITIX.Bookmarking.Contract.Models.BookmarkTemplates;

public class BookmarkTemplateMapping : CsvMapping<CreateBulkBookmarkTemplateRequest>
{
    public BookmarkTemplateMapping() : base()
    {
        MapProperty(0, x => x.Name);
        MapProperty(1, x => x.BookmarkType);
        MapProperty(2, x => x.TriggeredBy);
        MapProperty(3, x => x.Actions);
        MapProperty(4, x => x.CallAssistContent);
        // Columns 5 to 8 go through NullableBoolConverter, so these flags can come through as null
        // instead of being forced to false.
        MapProperty(5, x => x.IsFavourite, new NullableBoolConverter());
        MapProperty(6, x => x.NotifyUser, new NullableBoolConverter());
        MapProperty(7, x => x.NotifyManager, new NullableBoolConverter());
        MapProperty(8, x => x.HideFromUser, new NullableBoolConverter());
        MapProperty(9, x => x.Description);
        // Column 10 passes through StringListConverter to fill the TriggeredWords list, rather
        // than staying one plain string.
        MapProperty(10, x => x.TriggeredWords, new StringListConverter());
        MapProperty(11, x => x.Icon);
        MapProperty(12, x => x.Color);
        MapProperty(13, x => x.TeamName);
        MapProperty(14, x => x.SmsTemplateName);
        MapProperty(15, x => x.EmailTemplateName);
    }
}
