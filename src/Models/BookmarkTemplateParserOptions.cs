/*
 * Type converters that the CSV template mapping uses to turn raw cell text into lists, optional
 * flags, optional counts and string dictionaries. Each reports success through its bool return,
 * and a blank or whitespace cell is always accepted and yields a default rather than failing.
 */
using TinyCsvParser.TypeConverters;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;
using System;
using System.Text.Json;

namespace CYVITIX.Bookmarking.Contract.Models;

public class StringListConverter : ITypeConverter<List<string>>
{
    public bool TryConvert(ReadOnlySpan<char> value, out List<string> result)
    {
        if (value.IsEmpty || value.IsWhiteSpace())
        {
            result = new List<string>();
            return true;
        }

        // Splits on commas, then trims and drops blank pieces, so "a, ,b" gives ["a","b"].
        result = value.ToString().Split(',', StringSplitOptions.RemoveEmptyEntries)
            .Select(item => item.Trim())
            .Where(item => !string.IsNullOrWhiteSpace(item))
            .ToList();

        return true;
    }

    public Type TargetType => typeof(List<string>);
}

public class OptionalBoolConverter : ITypeConverter<bool?>
{
    public bool TryConvert(ReadOnlySpan<char> value, out bool? result)
    {
        // Blank means false, not null, so a missing flag cannot be told apart from an explicit
        // false.
        if (value.IsEmpty || value.IsWhiteSpace())
        {
            result = false;
            return true;
        }

        // Matching ignores case, so "TRUE" passes; anything else, such as "yes", fails with a null
        // result.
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

public class OptionalIntConverter : ITypeConverter<int?>
{
    public bool TryConvert(ReadOnlySpan<char> value, out int? result)
    {
        if (value.IsEmpty || value.IsWhiteSpace())
        {
            // Blank defaults to 1, not null.
            result = 1;
            return true;
        }

        // Zero is accepted; negatives such as "-3" and non-numbers fail with a null result.
        if (int.TryParse(value, out var parsed) && parsed >= 0)
        {
            result = parsed;
            return true;
        }

        result = null;
        return false;
    }

    public Type TargetType => typeof(int?);
}

public class StringDictionaryConverter : ITypeConverter<Dictionary<string, string>>
{
    public bool TryConvert(ReadOnlySpan<char> value, out Dictionary<string, string> result)
    {
        if (value.IsEmpty || value.IsWhiteSpace())
        {
            result = new Dictionary<string, string>();
            return true;
        }

        try
        {
            // Expects a JSON object with string values; a literal null yields an empty dictionary,
            // while numeric values such as {"a":1} throw and fail.
            var parsed = JsonSerializer.Deserialize<Dictionary<string, string>>(value.ToString());
            result = parsed ?? new Dictionary<string, string>();
            return true;
        }
        catch (JsonException)
        {
            result = new Dictionary<string, string>();
            return false;
        }
    }

    public Type TargetType => typeof(Dictionary<string, string>);
}
