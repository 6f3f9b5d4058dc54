/*
 * Turns an uploaded CSV stream of bookmark rules into CreateBulkBookmarkRuleRequest objects plus a
 * list of per-row errors. The constructor binds the 16 column positions to request properties,
 * using the converters below for nullable numbers and flags. One static parser built from that
 * mapping is shared by every ParseAsync call. ParseAsync walks its results, skips comments, turns
 * failed rows into error entries labelled through ColumnNames, stamps good rules with their line
 * number, and stops once the row cap is passed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using TinyCsvParser;
using TinyCsvParser.Core;
using TinyCsvParser.Models;
using TinyCsvParser.TypeConverters;
using CYVITIX.Bookmarking.Contract.Models.BookmarkRules;
using CYVITIX.Service.Base.Constants;

namespace CYVITIX.Bookmarking.Contract.Models;

public class BookmarkRuleMapping : CsvMapping<CreateBulkBookmarkRuleRequest>
{
    /// <summary>
    /// Header names by column position; the indexes in the constructor must keep this order, since
    /// ResolveColumnName uses it to label parse errors.
    /// </summary>
    public static readonly string[] ColumnNames =
    [
        "name", "description", "values", "ruleType", "threshold",
        "channel", "bookmarkType", "notifiers", "isActive", "colour",
        "icon", "isFavorite", "visibility", "captureLimit", "actions", "content"
    ];

    public BookmarkRuleMapping()
    {
        // Columns are matched by position, not header text, so a file with reordered columns fills
        // the wrong properties.
        MapProperty<string>(0, x => x.Name);
        MapProperty<string>(1, x => x.Description);
        MapProperty<List<string>>(2, x => x.Values, new StringListConverter());
        MapProperty<string>(3, x => x.RuleType);
        MapProperty<double?>(4, x => x.Threshold, new NullableDoubleConverter());
        MapProperty<string>(5, x => x.Channel);
        MapProperty<string>(6, x => x.BookmarkType);
        MapProperty<List<string>>(7, x => x.Notifiers, new StringListConverter());
        MapProperty<bool?>(8, x => x.IsActive, new NullableBoolConverter());
        MapProperty<string>(9, x => x.Colour);
        MapProperty<string>(10, x => x.Icon);
        MapProperty<bool?>(11, x => x.IsFavorite, new NullableBoolConverter());
        MapProperty<string>(12, x => x.Visibility);
        MapProperty<int?>(13, x => x.CaptureLimit, new NullableIntConverter());
        MapProperty<List<string>>(14, x => x.Actions, new StringListConverter());
        MapProperty<string>(15, x => x.Content);
    }

    /// <summary>
    /// Parses CSV rows. Parse errors on individual rows are collected into the returned list
    /// rather than thrown, so callers can report them alongside bulk operation results.
    /// Parsing stops with an error once more than <paramref name="maxRows"/> rows have been read.
    /// </summary>
    public static Task<(List<CreateBulkBookmarkRuleRequest> Rules, List<BulkBookmarkRuleResponseData> ParseErrors)> ParseAsync(
        Stream stream,
        int maxRows,
        CancellationToken cancellationToken = default)
    {
        var rules = new List<CreateBulkBookmarkRuleRequest>();
        var parseErrors = new List<BulkBookmarkRuleResponseData>();

        foreach (var result in Parser.Read(stream))
        {
            // Checked once per row, so a cancelled upload stops before the next row is handled.
            cancellationToken.ThrowIfCancellationRequested();

            if (result.IsComment)
            {
                continue;
            }

            if (result.IsError)
            {
                // The loop continues after a bad row, so every failing row in the file is
                // reported, not just the first.
                var err = result.Error;
                // Row prefers the error's own line number and falls back to the result's when that
                // is not positive.
                parseErrors.Add(new BulkBookmarkRuleResponseData
                {
                    Error = ErrorCodes.InvalidInput,
                    Description = string.IsNullOrEmpty(err.Value)
                        ? "Failed to parse CSV value."
                        : $"Failed to parse value '{err.Value}'.",
                    Row = err.LineNumber > 0 ? err.LineNumber : result.LineNumber,
                    Column = ResolveColumnName(err.ColumnIndex)
                });
                continue;
            }

            var rule = result.Result;
            rule.RowNumber = result.LineNumber;

            rules.Add(rule);
            // The rule is added before the check, so with maxRows = 2 the third valid row makes
            // Count 3, records the error at that row and ends the loop with three rules in the
            // list; error rows do not count toward the cap.
            if (rules.Count > maxRows)
            {
                parseErrors.Add(new BulkBookmarkRuleResponseData
                {
                    Error = ErrorCodes.InvalidInput,
                    Description = $"The uploaded file exceeds the maximum of {maxRows} bookmark rules.",
                    Row = result.LineNumber,
                    Column = string.Empty
                });
                break;
            }
        }

        // All work is synchronous; the tuple is wrapped in a completed task.
        return Task.FromResult((rules, parseErrors));
    }

    /// <summary>
    /// Index 4 gives "threshold", while -1 or 16 give "-1" or "16".
    /// </summary>
    private static string ResolveColumnName(int columnIndex)
    {
        return columnIndex >= 0 && columnIndex < ColumnNames.Length
            ? ColumnNames[columnIndex]
            : columnIndex.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Declared after ColumnNames, so static initialization builds it second; comma-delimited,
    /// double-quote characters, UTF-8.
    /// </summary>
    private static readonly CsvParser<CreateBulkBookmarkRuleRequest> Parser = new(
        new CsvOptions(
            ',',
            '"',
            '"',
            System.Text.Encoding.UTF8,
            true),
        new BookmarkRuleMapping());
}

/// <summary>
/// Blank cells read as null; only "true" or "false" in any letter case pass, so "yes", "1" or "
/// true" fail, as nothing here trims.
/// </summary>
public class NullableBoolConverter : ITypeConverter<bool?>
{
    public bool TryConvert(ReadOnlySpan<char> value, out bool? result)
    {
        if (value.IsEmpty || value.IsWhiteSpace())
        {
            result = null;
            return true;
        }

        if (value.Equals("true".AsSpan(), StringComparison.OrdinalIgnoreCase))
        {
            result = true;
            return true;
        }

        if (value.Equals("false".AsSpan(), StringComparison.OrdinalIgnoreCase))
        {
            result = false;
            return true;
        }

        result = null;
        return false;
    }

    public Type TargetType => typeof(bool?);
}

/// <summary>
/// NumberStyles.Integer allows surrounding spaces and a sign, but negatives are then rejected: "5"
/// gives 5, "-3" fails, and "3000000000" fails by overflowing int.
/// </summary>
public class NullableIntConverter : ITypeConverter<int?>
{
    public bool TryConvert(ReadOnlySpan<char> value, out int? result)
    {
        if (value.IsEmpty || value.IsWhiteSpace())
        {
            result = null;
            return true;
        }

        if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var parsed) &&
            parsed >= 0)
        {
            result = parsed;
            return true;
        }

        result = null;
        return false;
    }

    public Type TargetType => typeof(int?);
}

/// <summary>
/// Invariant NumberStyles.Float takes a dot decimal mark and exponents, so "0.75" and "7.5e-1" both
/// give 0.75, while "0,75" or "1,000" fail.
/// </summary>
public class NullableDoubleConverter : ITypeConverter<double?>
{
    public bool TryConvert(ReadOnlySpan<char> value, out double? result)
    {
        if (value.IsEmpty || value.IsWhiteSpace())
        {
            result = null;
            return true;
        }

        if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out var parsed))
        {
            result = parsed;
            return true;
        }

        result = null;
        return false;
    }

    public Type TargetType => typeof(double?);
}
