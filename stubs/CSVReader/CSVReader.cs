// Stand-in for Com.StellmanGreene.CSVReader (Andrew Stellman's CSVReader, BSD, 2008), which no
// package registry serves. Only what the Leica CSV parsers call: CSVReader(string) and
// ReadRow(). The splitting is handed on to Microsoft.VisualBasic.FileIO.TextFieldParser.
//
// Differences from the library that matter to the callers:
//   - Every cell comes back as a string. The library turned unquoted cells into typed values
//     (int, float, bool, char, ...), so a (string) cast of a numeric cell threw there and works
//     here; Convert.ToDouble of a cell now parses text in the current culture.
//   - Rows end at CRLF, LF or CR (the library split only at CRLF).
//   - A trailing comma gives a last, empty cell (the library dropped it).
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.VisualBasic.FileIO;

namespace Com.StellmanGreene.CSVReader
{
    /// <summary>
    /// Reads comma-separated rows, with "quoted" cells, from a string.
    /// </summary>
    public class CSVReader
    {
        private readonly string[] m_lines;
        private readonly TextFieldParser m_parser;

        /// <summary>
        /// Reads CSV data from a string.
        /// </summary>
        public CSVReader(string csvData)
        {
            if (csvData == null)
            {
                throw new ArgumentNullException("csvData");
            }
            m_lines = SplitLines(csvData);
            m_parser = new TextFieldParser(new StringReader(csvData));
            m_parser.TextFieldType = FieldType.Delimited;
            m_parser.SetDelimiters(",");
            m_parser.HasFieldsEnclosedInQuotes = true;
            m_parser.TrimWhiteSpace = false;
        }

        /// <summary>
        /// The cells of the next row, as strings; an empty list for a blank line; null when there
        /// are no more rows.
        /// </summary>
        public List<object> ReadRow()
        {
            // TextFieldParser passes over blank lines, but the callers count rows by number, so a
            // blank line is taken here and given back as an empty row.
            long next = m_parser.LineNumber;
            if (next < 1 || next > m_lines.Length)
            {
                return null;
            }
            if (m_lines[next - 1].Trim().Length == 0)
            {
                m_parser.ReadLine();
                return new List<object>();
            }
            string[] fields = m_parser.ReadFields();
            if (fields == null)
            {
                return null;
            }
            return new List<object>(fields);
        }

        /// <summary>
        /// The lines as TextFieldParser numbers them (split at CRLF, LF or CR).
        /// </summary>
        private static string[] SplitLines(string text)
        {
            List<string> lines = new List<string>();
            using (StringReader reader = new StringReader(text))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    lines.Add(line);
                }
            }
            return lines.ToArray();
        }
    }
}
