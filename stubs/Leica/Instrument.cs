// Stand-in for the instrument side of Leica's 3D Disto SDK (Leica.Disto.Api), a proprietary
// Windows SDK that talks to the Disto over USB or WLAN. No connection is made here: the readings
// come from the text file named by the environment variable LEICA_DISTO_READINGS.
//   - One reading a line: "Hz V Dist", separated by spaces or tabs, invariant culture (a dot for
//     decimals). Hz and V are radians (V from the zenith); Dist is in the unit the program works
//     in, as the Disto delivers it (no conversion is made). Blank lines and lines starting with #
//     are skipped.
//   - Each call to GetNextMeasurement reads the file again and hands over the first reading not
//     yet handed over, so a run can append lines while the program waits (the measure button).
//     It returns null when the file holds no further reading, or when the variable is unset or
//     the file does not exist.
//   Example:
//       0 1.5707963 80.0
//       0.0523 1.5707963 80.1
using System;
using System.Globalization;
using System.IO;
using Leica.Disto.Api.GeoMath;

namespace Leica.Disto.Api
{
    /// <summary>
    /// A Disto whose readings come from the file named by LEICA_DISTO_READINGS.
    /// </summary>
    public class Instrument
    {
        /// <summary>
        /// The environment variable that names the readings file.
        /// </summary>
        public const string ReadingsFileVariable = "LEICA_DISTO_READINGS";

        private int m_readingsTaken = 0;

        /// <summary>
        /// True when LEICA_DISTO_READINGS names a file that exists.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                string path = Environment.GetEnvironmentVariable(ReadingsFileVariable);
                return !String.IsNullOrEmpty(path) && File.Exists(path);
            }
        }

        /// <summary>
        /// The next reading in the file, or null when there is none (yet). A line that is not
        /// three numbers throws InvalidDataException and is not counted as taken.
        /// </summary>
        public SensorPoint GetNextMeasurement()
        {
            if (!IsConnected)
            {
                return null;
            }
            string[] lines = File.ReadAllLines(Environment.GetEnvironmentVariable(ReadingsFileVariable));
            int reading = 0;
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                if (reading == m_readingsTaken)
                {
                    SensorPoint point = ParseReading(line, i + 1);
                    m_readingsTaken++;
                    return point;
                }
                reading++;
            }
            return null;
        }

        private static SensorPoint ParseReading(string line, int lineNumber)
        {
            string[] parts = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            double[] values = new double[3];
            bool ok = parts.Length == 3;
            for (int i = 0; ok && i < 3; i++)
            {
                ok = Double.TryParse(parts[i], NumberStyles.Float, CultureInfo.InvariantCulture, out values[i]);
            }
            if (!ok)
            {
                throw new InvalidDataException("Line " + lineNumber + ": expected 'Hz V Dist', found '" + line + "'.");
            }
            return new SensorPoint(values[0], values[1], values[2]);
        }
    }
}
