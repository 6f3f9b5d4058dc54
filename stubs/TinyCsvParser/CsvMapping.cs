/*
 * Stand-in for TinyCsvParser's column mapping, which no registry serves: ties a column index to a
 * property of the entity, through a converter (strings need none).
 */
using System.Linq.Expressions;
using System.Reflection;
using TinyCsvParser.Models;
using TinyCsvParser.TypeConverters;

namespace TinyCsvParser;

public abstract class CsvMapping<TEntity> where TEntity : new()
{
    private delegate bool CellSetter(TEntity entity, ReadOnlySpan<char> value);

    private readonly List<(int ColumnIndex, CellSetter Set)> _columns = [];

    protected void MapProperty<TProperty>(int columnIndex, Expression<Func<TEntity, TProperty>> property, ITypeConverter<TProperty>? converter = null)
    {
        if (property.Body is not MemberExpression { Member: PropertyInfo propertyInfo })
        {
            throw new ArgumentException("The expression must name a property.", nameof(property));
        }

        // Unlike TinyCsvParser, whose mapping finds a built-in converter for common types such as
        // int or DateTime, this stub throws when a property that is not a string gets no
        // converter.
        if (converter == null && typeof(TProperty) != typeof(string))
        {
            throw new ArgumentException($"Column {columnIndex} needs a converter for {typeof(TProperty)}.", nameof(converter));
        }

        _columns.Add((columnIndex, (entity, value) =>
        {
            TProperty result;
            if (converter == null)
            {
                result = (TProperty)(object)value.ToString();
            }
            else if (!converter.TryConvert(value, out result))
            {
                return false;
            }

            propertyInfo.SetValue(entity, result);
            return true;
        }));
    }

    /// <summary>Maps the cells of one record; the error names the first bad or missing cell.</summary>
    public CsvMappingResult<TEntity> Map(IReadOnlyList<string> cells, int lineNumber)
    {
        var entity = new TEntity();
        foreach (var (columnIndex, set) in _columns)
        {
            bool missing = columnIndex >= cells.Count;
            if (missing || !set(entity, cells[columnIndex].AsSpan()))
            {
                return new CsvMappingResult<TEntity>
                {
                    LineNumber = lineNumber,
                    Error = new CsvMappingError
                    {
                        Value = missing ? string.Empty : cells[columnIndex],
                        ColumnIndex = columnIndex,
                        LineNumber = lineNumber
                    }
                };
            }
        }

        return new CsvMappingResult<TEntity> { LineNumber = lineNumber, Result = entity };
    }
}
