/*
 * Maps each CSV column of a bulk bookmark template file onto a CreateBulkBookmarkTemplateRequest
 * by zero-based position. Custom converters handle the list, flag, dictionary and count columns,
 * and the other columns use the parser's default conversion.
 */
using TinyCsvParser;
using CYVITIX.Bookmarking.Contract.Models.BookmarkTemplates;

namespace CYVITIX.Bookmarking.Contract.Models;

public class BookmarkTemplateMapping : CsvMapping<CreateBulkBookmarkTemplateRequest>
{
    /// <summary>
    /// Lists the expected column names in the same order as the indexes mapped below, so
    /// ColumnNames[i] names column i; reordering one without the other misaligns fields.
    /// </summary>
    public static readonly string[] ColumnNames =
    [
        "name",
        "colour",
        "icon",
        "description",
        "content",
        "bookmarkType",
        "triggeredBy",
        "notify",
        "visibility",
        "actions",
        "triggers",
        "bookmarkTriggers",
        "isFavorite",
        "actionReferences",
        "captureLimit"
    ];

    public BookmarkTemplateMapping()
    {
        MapProperty(0, x => x.Name);
        MapProperty(1, x => x.Colour);
        MapProperty(2, x => x.Icon);
        MapProperty(3, x => x.Description);
        MapProperty(4, x => x.Content);
        MapProperty(5, x => x.BookmarkType);
        MapProperty(6, x => x.TriggeredBy);
        MapProperty(7, x => x.Notify, new StringListConverter());
        MapProperty(8, x => x.Visibility);
        MapProperty(9, x => x.Actions, new StringListConverter());
        MapProperty(10, x => x.Triggers, new StringListConverter());
        MapProperty(11, x => x.BookmarkTriggers, new StringListConverter());
        // A blank isFavorite cell becomes false and a blank captureLimit cell becomes 1, through
        // the converters.
        MapProperty(12, x => x.IsFavorite, new OptionalBoolConverter());
        MapProperty(13, x => x.ActionReferences, new StringDictionaryConverter());
        MapProperty(14, x => x.CaptureLimit, new OptionalIntConverter());
    }
}
