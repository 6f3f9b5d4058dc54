/*
 * Stand-in for TinyCsvParser's parser, which no registry serves: reads records from a stream
 * (cells split by the delimiter, quoted cells that may hold the delimiter, line breaks and escaped
 * quotes), skips the header when asked and maps each record.
 */
using System.Text;
using TinyCsvParser.Core;
using TinyCsvParser.Models;

namespace TinyCsvParser;

public class CsvParser<TEntity>(CsvOptions options, CsvMapping<TEntity> mapping) where TEntity : new()
{
    public IEnumerable<CsvMappingResult<TEntity>> Read(Stream stream)
    {
        using var reader = new StreamReader(stream, options.Encoding, detectEncodingFromByteOrderMarks: true, leaveOpen: true);
        bool header = options.SkipHeader;
        foreach (var (lineNumber, cells) in ReadRecords(reader))
        {
            if (cells.Count == 1 && cells[0].Length == 0)
            {
                yield return new CsvMappingResult<TEntity> { LineNumber = lineNumber, IsComment = true };
                continue;
            }

            if (header)
            {
                header = false;
                continue;
            }

            yield return mapping.Map(cells, lineNumber);
        }
    }

    private IEnumerable<(int LineNumber, List<string> Cells)> ReadRecords(TextReader reader)
    {
        var cells = new List<string>();
        var cell = new StringBuilder();
        int line = 1, recordLine = 1;
        bool quoted = false, any = false;
        int next;
        while ((next = reader.Read()) != -1)
        {
            char c = (char)next;
            any = true;
            if (quoted)
            {
                if (c == options.Escape && reader.Peek() == options.Quote)
                {
                    cell.Append((char)reader.Read());
                }
                else if (c == options.Quote)
                {
                    quoted = false;
                }
                else
                {
                    line += c == '\n' ? 1 : 0;
                    cell.Append(c);
                }
            }
            else if (c == options.Quote)
            {
                quoted = true;
            }
            else if (c == options.Delimiter)
            {
                cells.Add(cell.ToString());
                cell.Clear();
            }
            else if (c == '\n' || c == '\r')
            {
                if (c == '\r' && reader.Peek() == '\n')
                {
                    reader.Read();
                }

                cells.Add(cell.ToString());
                yield return (recordLine, cells);
                cells = [];
                cell.Clear();
                recordLine = ++line;
                any = false;
            }
            else
            {
                cell.Append(c);
            }
        }

        if (any)
        {
            cells.Add(cell.ToString());
            yield return (recordLine, cells);
        }
    }
}
