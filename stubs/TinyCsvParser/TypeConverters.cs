/*
 * Stand-in for TinyCsvParser's type converter contract, which no registry serves: turns the text
 * of one CSV cell into a value.
 */
namespace TinyCsvParser.TypeConverters;

public interface ITypeConverter<T>
{
    /// <summary>Converts a cell; false when the text is not a valid value.</summary>
    bool TryConvert(ReadOnlySpan<char> value, out T result);
}
