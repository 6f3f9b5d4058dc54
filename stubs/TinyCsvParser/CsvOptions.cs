/*
 * Stand-in for TinyCsvParser's parser options, which no registry serves: the characters that
 * split and quote cells, the text encoding and whether the first record is a header.
 */
using System.Text;

namespace TinyCsvParser.Core;

public class CsvOptions(char delimiter, char quote, char escape, Encoding encoding, bool skipHeader)
{
    public char Delimiter { get; } = delimiter;

    public char Quote { get; } = quote;

    /// <summary>Inside a quoted cell, this character followed by a quote stands for the quote itself.</summary>
    public char Escape { get; } = escape;

    public Encoding Encoding { get; } = encoding;

    public bool SkipHeader { get; } = skipHeader;
}
