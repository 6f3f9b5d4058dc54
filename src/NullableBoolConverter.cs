/*
 * Parses a CSV cell into a bool?, matching "true" or "false" in any letter case and reporting
 * failure for any other text.
 */
using System;
using TinyCsvParser.TypeConverters;

public class NullableBoolConverter : ITypeConverter<bool?>
{
    public bool TryConvert(ReadOnlySpan<char> value, out bool? result)
    {
        // An empty cell succeeds as null.
        if (value.IsEmpty)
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

        // Other text fails, including whitespace or a padded " true".
        result = null;
        return false;
    }

    public Type TargetType => typeof(bool?);
}
