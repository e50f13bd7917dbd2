// Serves the device stand-ins (Phidgets/Encoder.cs, Leica/Instrument.cs), not an outside
// library: both take their readings from a text file named by an environment variable, one item
// a line, blank lines and lines starting with # skipped, fields separated by spaces or tabs.
using System;
using System.Collections.Generic;
using System.IO;

namespace Stubs
{
    /// <summary>
    /// One line of a readings file that is neither blank nor a # comment.
    /// </summary>
    internal class ReadingsFile
    {
        /// <summary>
        /// The line's number in the file, from 1.
        /// </summary>
        public int Number;

        /// <summary>
        /// The line, trimmed.
        /// </summary>
        public string Text;

        /// <summary>
        /// The line split on spaces and tabs.
        /// </summary>
        public string[] Parts;

        /// <summary>
        /// The file that the variable names, or null when it is unset or the file does not exist.
        /// </summary>
        public static string PathOf(string variable)
        {
            string path = Environment.GetEnvironmentVariable(variable);
            return !String.IsNullOrEmpty(path) && File.Exists(path) ? path : null;
        }

        /// <summary>
        /// The file's lines that are neither blank nor a # comment, in order.
        /// </summary>
        public static List<ReadingsFile> Read(string path)
        {
            string[] lines = File.ReadAllLines(path);
            List<ReadingsFile> readings = new List<ReadingsFile>();
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (line.Length > 0 && !line.StartsWith("#"))
                {
                    readings.Add(new ReadingsFile
                    {
                        Number = i + 1,
                        Text = line,
                        Parts = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)
                    });
                }
            }
            return readings;
        }

        /// <summary>
        /// An InvalidDataException that names this line.
        /// </summary>
        public InvalidDataException Fault(string message)
        {
            return new InvalidDataException("Line " + Number + ": " + message);
        }
    }
}
