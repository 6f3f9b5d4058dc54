/*
 * Feeds CSV text held in memory straight to the rule and template mappings, without the gateway.
 * It checks the parsed values, the errors reported by row and column, the row maximum, and how
 * each cell converter treats empty, whitespace and bad text. Rule files go through
 * BookmarkRuleMapping.ParseAsync, which answers the mapped rules together with a list of errors.
 * Template files go through a CsvParser with BookmarkTemplateMapping, which gives one result per
 * record, holding either the mapped request or the record's first bad cell.
 */
using System.Text;
using CYVITIX.Bookmarking.Contract.Models;
using CYVITIX.Bookmarking.Contract.Models.BookmarkTemplates;
using CYVITIX.Service.Base.Constants;
using TinyCsvParser;
using TinyCsvParser.Core;

namespace CYVITIX.Bookmarking.Contract.Tests;

/// <summary>Jobs 2 and 14 at the CSV level: the rule and template mappings read through the parser.</summary>
public class CsvMappingTests
{
    /// <summary>
    /// Sixteen columns; each rule row below lists its cells in this order.
    /// </summary>
    private const string RuleHeader = "name,description,values,ruleType,threshold,channel,bookmarkType,notifiers,isActive,colour,icon,isFavorite,visibility,captureLimit,actions,content";

    /// <summary>
    /// Lines are joined with CRLF and no trailing line break, then encoded as UTF-8.
    /// </summary>
    private static Stream Csv(params string[] lines) => new MemoryStream(Encoding.UTF8.GetBytes(string.Join("\r\n", lines)));

    [Fact]
    public async Task RuleRowsWithQuotedCellsAreParsedWithTheirRowNumbers()
    {
        // The doubled quotes in the description become single quotes. The blank line holds no rule
        // but is still counted, so Farewell is on row 4. 500 is the row maximum.
        var (rules, errors) = await BookmarkRuleMapping.ParseAsync(Csv(
            RuleHeader,
            "Greeting,\"Says \"\"hello\"\", politely\",\"hello,hi\",keyword,0.75,agent,Bookmark,\"User,Manager\",TRUE,red,star,false,public,3,\"Sms,Email\",Hi there",
            "",
            "Farewell,,bye,keyword,,,,,,,,,,,,"), 500);

        Assert.Empty(errors);
        Assert.Equal(2, rules.Count);
        var greeting = rules[0];
        Assert.Equal(("Greeting", "Says \"hello\", politely", 2), (greeting.Name, greeting.Description, greeting.RowNumber));
        Assert.Equal(["hello", "hi"], greeting.Values);
        Assert.Equal(["User", "Manager"], greeting.Notifiers);
        Assert.Equal(["Sms", "Email"], greeting.Actions);
        // "TRUE" in capitals is read as true.
        Assert.Equal((0.75, true, false, 3), (greeting.Threshold, greeting.IsActive, greeting.IsFavorite, greeting.CaptureLimit));
        Assert.Equal(("keyword", "agent", "Bookmark", "red", "star", "public", "Hi there"),
            (greeting.RuleType, greeting.Channel, greeting.BookmarkType, greeting.Colour, greeting.Icon, greeting.Visibility, greeting.Content));
        var farewell = rules[1];
        Assert.Equal(4, farewell.RowNumber);
        // Empty cells give null for threshold, isActive and captureLimit, and an empty list for
        // actions.
        Assert.Equal((null, null, null), (farewell.Threshold, farewell.IsActive, farewell.CaptureLimit));
        Assert.Empty(farewell.Actions!);
    }

    [Fact]
    public async Task BadAndMissingCellsAreReportedByRowAndColumn()
    {
        // Good is valid, Bad has "high" as its threshold, and Short stops after its third cell.
        var (rules, errors) = await BookmarkRuleMapping.ParseAsync(Csv(
            RuleHeader,
            "Good,,x,keyword,1,,,,,,,,,,,",
            "Bad,,x,keyword,high,,,,,,,,,,,",
            "Short,,x"), 500);

        Assert.Equal("Good", Assert.Single(rules).Name);
        // The bad value is quoted in the error text with row 3 and column threshold. Short's error
        // is on row 4 and names ruleType, the first cell it lacks, with a general message.
        Assert.Collection(errors,
            bad => Assert.Equal((ErrorCodes.InvalidInput, 3, "threshold", "Failed to parse value 'high'."), (bad.Error, bad.Row, bad.Column, bad.Description)),
            missing => Assert.Equal((4, "ruleType", "Failed to parse CSV value."), (missing.Row, missing.Column, missing.Description)));
    }

    [Fact]
    public async Task MoreRowsThanTheMaximumStopTheParse()
    {
        // Four rule rows against a maximum of 3.
        var lines = new[] { RuleHeader }.Concat(Enumerable.Range(1, 4).Select(i => $"Rule {i},,x,keyword,,,,,,,,,,,,")).ToArray();

        var (rules, errors) = await BookmarkRuleMapping.ParseAsync(Csv(lines), 3);

        Assert.Equal(4, rules.Count);
        var error = Assert.Single(errors);
        Assert.Equal((5, "The uploaded file exceeds the maximum of 3 bookmark rules."), (error.Row, error.Description));
    }

    [Fact]
    public void TemplateRowsAreReadIntoBulkTemplateRequests()
    {
        var parser = new CsvParser<CreateBulkBookmarkTemplateRequest>(new CsvOptions(',', '"', '"', Encoding.UTF8, true), new BookmarkTemplateMapping());

        // The header line is built from ColumnNames in that order.
        var results = parser.Read(Csv(
            string.Join(',', BookmarkTemplateMapping.ColumnNames),
            "Escalation,red,flag,Angry caller,Calm down,Bookmark,Triggers,\" User , Manager \",team,Sms,\"refund,cancel\",t-1,true,\"{\"\"Sms\"\":\"\"tpl-9\"\"}\",",
            "Broken,,,,,,,,,,,,maybe,,")).ToList();

        var template = results[0].Result;
        Assert.Equal(("Escalation", "red", "Calm down", "Triggers"), (template.Name, template.Colour, template.Content, template.TriggeredBy));
        Assert.Equal(["User", "Manager"], template.Notify);
        Assert.Equal(["refund", "cancel"], template.Triggers);
        Assert.Equal("tpl-9", template.ActionReferences!["Sms"]);
        Assert.Equal((true, 1), (template.IsFavorite, template.CaptureLimit));
        Assert.True(results[1].IsError);
        Assert.Equal((12, "maybe", 3), (results[1].Error.ColumnIndex, results[1].Error.Value, results[1].Error.LineNumber));
    }

    [Fact]
    public void ConvertersTreatEmptyWhitespaceAndBadTextByTheirOwnRules()
    {
        // This converter reads whitespace as null, accepts "FALSE", and rejects "yes".
        Assert.True(new Models.NullableBoolConverter().TryConvert(" ", out var noBool) && noBool == null);
        Assert.True(new Models.NullableBoolConverter().TryConvert("FALSE", out var falseBool) && falseBool == false);
        Assert.False(new Models.NullableBoolConverter().TryConvert("yes", out _));
        // The global-namespace converter is a separate type; it also reads empty text as null.
        Assert.True(new global::NullableBoolConverter().TryConvert("", out var emptyBool) && emptyBool == null);
        // Empty text gives false, and " true" with a leading space fails, so this converter does
        // not trim.
        Assert.True(new OptionalBoolConverter().TryConvert("", out var optionalBool) && optionalBool == false);
        Assert.False(new OptionalBoolConverter().TryConvert(" true", out _));

        // Empty gives null, while negative and fractional numbers are rejected.
        Assert.True(new NullableIntConverter().TryConvert("", out var noInt) && noInt == null);
        Assert.False(new NullableIntConverter().TryConvert("-1", out _));
        Assert.False(new NullableIntConverter().TryConvert("2.5", out _));
        // Whitespace gives 1, the same value the template test got for an empty captureLimit cell.
        Assert.True(new OptionalIntConverter().TryConvert(" ", out var optionalInt) && optionalInt == 1);
        Assert.False(new OptionalIntConverter().TryConvert("-3", out _));

        // An exponent is accepted, but a comma as the decimal separator is rejected.
        Assert.True(new NullableDoubleConverter().TryConvert("1e-2", out var small) && small == 0.01);
        Assert.True(new NullableDoubleConverter().TryConvert("", out var noDouble) && noDouble == null);
        Assert.False(new NullableDoubleConverter().TryConvert("1,5", out _));

        // Items are split on commas and trimmed, and empty items are dropped.
        Assert.True(new Models.StringListConverter().TryConvert("  ", out var noItems) && noItems.Count == 0);
        Assert.True(new Models.StringListConverter().TryConvert("a,, b ,", out var items) && items.SequenceEqual(["a", "b"]));

        // Empty text gives an empty dictionary, and bad JSON fails but still leaves an empty
        // dictionary, not null.
        Assert.True(new StringDictionaryConverter().TryConvert("", out var noEntries) && noEntries.Count == 0);
        Assert.False(new StringDictionaryConverter().TryConvert("{not json", out var badEntries));
        Assert.Empty(badEntries);
    }
}
