using System;

namespace IxleTec.Models.LeicaDisto.Csv
{
    /// <summary>
    /// Represents a factory for creating instances of ILeicaCsvParser.
    /// </summary>
    public class LeicaCsvParserFactory
    {
        /// <summary>
        /// Creates a new instance of an ILeicaCsvParser, based on the CSV file type.
        /// </summary>
        /// <param name="csv">The CSV file being parsed.</param>
        /// <returns>An instance of ILeicaCsvParser.</returns>
        public static ILeicaCsvParser Create(String csv)
        {
            // This is a case-sensitive substring test over the whole text, so the phrase anywhere,
            // even inside a value, selects the relocation parser. A null csv throws here.
            if( csv.Contains("Secure Location") )
            {
                return new LeicaCsvReloParser(csv);
            }

            return new LeicaCsvStdParser(csv);
        }   
    }
}
