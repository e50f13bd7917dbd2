// Stand-in for the instrument side of Leica's 3D Disto SDK (Leica.Disto.Api), a proprietary
// Windows SDK that talks to the Disto over USB or WLAN. No connection is made here: the readings
// come from the text file named by the environment variable LEICA_DISTO_READINGS.
//   - One reading a line: "Hz V Dist", separated by spaces or tabs, invariant culture (a dot for
//     decimals). Hz and V are radians (V from the zenith); Dist is in the unit the program works
//     in, as the Disto delivers it (no conversion is made). Blank lines and lines starting with #
//     are skipped.
//   - Each call to GetNextMeasurement, on any Instrument, reads the file again and hands over the
//     first reading of that file not yet handed over in the program's run, so a run can append
//     lines while the program waits (the measure button) or measures a door again.
//     It returns null when the file holds no further reading, or when the variable is unset or
//     the file does not exist.
//   Example:
//       0 1.5707963 80.0
//       0.0523 1.5707963 80.1
using System;
using System.Collections.Generic;
using System.Globalization;
using Leica.Disto.Api.GeoMath;
using Stubs;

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

        /// <summary>
        /// The number of readings taken from each file in the program's run, by path.
        /// </summary>
        private static readonly Dictionary<string, int> s_readingsTaken = new Dictionary<string, int>();

        /// <summary>
        /// The next reading in the file, or null when there is none (yet). A line that is not
        /// three numbers throws InvalidDataException and is not counted as taken.
        /// </summary>
        public SensorPoint GetNextMeasurement()
        {
            string path = ReadingsFile.PathOf(ReadingsFileVariable);
            if (path == null)
            {
                return null;
            }
            List<ReadingsFile> readings = ReadingsFile.Read(path);
            int taken;
            s_readingsTaken.TryGetValue(path, out taken);
            if (taken >= readings.Count)
            {
                return null;
            }
            SensorPoint point = ParseReading(readings[taken]);
            s_readingsTaken[path] = taken + 1;
            return point;
        }

        private static SensorPoint ParseReading(ReadingsFile line)
        {
            double[] values = new double[3];
            bool ok = line.Parts.Length == 3;
            for (int i = 0; ok && i < 3; i++)
            {
                ok = Double.TryParse(line.Parts[i], NumberStyles.Float, CultureInfo.InvariantCulture, out values[i]);
            }
            if (!ok)
            {
                throw line.Fault("expected 'Hz V Dist', found '" + line.Text + "'.");
            }
            return new SensorPoint(values[0], values[1], values[2]);
        }
    }
}
