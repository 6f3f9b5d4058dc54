/*
 * Splits a comma-separated CSV cell into a list of strings; an empty cell yields an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TinyCsvParser.TypeConverters;

public class StringListConverter : ITypeConverter<List<string>>
{
    public bool TryConvert(ReadOnlySpan<char> value, out List<string> result)
    {
        if (value.IsEmpty)
        {
            result = new List<string>();
            return true;
        }

        // A whitespace-only cell fails but still returns an empty list.
        if (value.IsWhiteSpace())
        {
            result = new List<string>();
            return false;
        }

        // Entries aren't trimmed: "a, b" gives "a" and " b", while "a,,b" gives two entries.
        result = value.ToString().Split(',', StringSplitOptions.RemoveEmptyEntries).ToList();

        return true;
    }

    public Type TargetType => typeof(List<string>);
}
