/*
 * Stand-in for TinyCsvParser's row results, which no registry serves: each record read gives
 * either a mapped entity or the error of its first bad cell.
 */
namespace TinyCsvParser.Models;

public class CsvMappingError
{
    /// <summary>The cell's text; empty where the cell is missing.</summary>
    public string Value { get; init; } = string.Empty;

    /// <summary>Zero-based index of the bad column.</summary>
    public int ColumnIndex { get; init; }

    /// <summary>One-based line of the file where the record starts.</summary>
    public int LineNumber { get; init; }
}

public class CsvMappingResult<T>
{
    /// <summary>One-based line of the file where the record starts (the header is line 1).</summary>
    public int LineNumber { get; init; }

    /// <summary>An empty line: it holds no record.</summary>
    public bool IsComment { get; init; }

    public T Result { get; init; } = default!;

    public CsvMappingError Error { get; init; } = null!;

    public bool IsError => Error != null;
}
