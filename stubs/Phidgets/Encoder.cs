// Stand-in for Phidgets.Encoder of the Phidget21 .NET library (Phidget21.NET.dll): the
// PhidgetEncoder HighSpeed board that reads the measuring arm. The program uses encoder 0 for
// pitch, 1 for yaw and 2 for the range cord (PhidgetsInterop).
//
// Where the readings come from: the text file named by the environment variable
// PHIDGETS_ENCODER_FILE.
//   - The board is attached while that variable names a file that exists, and detached
//     otherwise. With no variable or no file the program starts without a board: Attached is
//     false, Attach is never raised and the collections count 0. Creating the file later attaches
//     the board and removing it detaches it (Attach/Detach are raised the next time the program
//     touches the board).
//   - The file is read again on every read of Position or IndexPosition, so a run moves the arm
//     by rewriting it. Write a new file and rename it over the old one: a half-written file reads
//     as a fault (Error is raised and that read throws).
//   - Format, one item a line; blank lines and lines starting with # are skipped:
//         serial <n>              optional, the board's serial number (0 when absent)
//         <position> <index>      one line per encoder, in order: pitch, yaw, range
//     position is the encoder's count; index is the count at which its index pulse was last seen
//     (0 = not seen yet; PhidgetsInterop waits for non-zero yaw and pitch indexes). Whole numbers,
//     separated by spaces or tabs. The number of encoder lines is the number of encoders.
//     Example:
//         serial 80123
//         12000 4000
//         5100 5000
//         0 0
//   - When the program sets Position, the board counts on from the value set: the stand-in keeps
//     the difference between that value and the file's count, and adds it to every later read of
//     that encoder's Position. IndexPosition is reported as the file gives it. Offsets and Enabled
//     go back to 0 and false when the board attaches.
//   - Enabled is kept as set; the readings do not depend on it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Phidgets
{
    public class Encoder : Phidget
    {
        /// <summary>
        /// The environment variable that names the encoder file.
        /// </summary>
        public const string EncoderFileVariable = "PHIDGETS_ENCODER_FILE";

        private readonly EncoderEncoderCollection m_encoders;
        private readonly EncoderWithEnableCollection m_encodersWithEnable;
        private readonly Dictionary<int, int> m_positionOffsets = new Dictionary<int, int>();
        private readonly Dictionary<int, bool> m_enabled = new Dictionary<int, bool>();
        private EncoderFile m_lastGoodFile;

        public Encoder()
        {
            m_encoders = new EncoderEncoderCollection(this);
            m_encodersWithEnable = new EncoderWithEnableCollection(this);
        }

        /// <summary>
        /// All encoder inputs of the board.
        /// </summary>
        public EncoderEncoderCollection encoders
        {
            get { return m_encoders; }
        }

        /// <summary>
        /// The encoder inputs that can be enabled and disabled (all of them on this board).
        /// </summary>
        public EncoderWithEnableCollection encodersWithEnable
        {
            get { return m_encodersWithEnable; }
        }

        protected override bool IsDevicePresent()
        {
            string path = FilePath();
            return !String.IsNullOrEmpty(path) && File.Exists(path);
        }

        protected override int ReadSerialNumber()
        {
            return ReadFile(false).SerialNumber;
        }

        protected override void OnDeviceAttached()
        {
            m_positionOffsets.Clear();
            m_enabled.Clear();
            m_lastGoodFile = null;
        }

        /// <summary>
        /// The number of encoder lines in the file, or 0 when the board is not attached.
        /// </summary>
        internal int EncoderCount
        {
            get
            {
                if (!Attached)
                {
                    return 0;
                }
                return ReadFile(false).Counts.Count;
            }
        }

        internal int GetPosition(int index)
        {
            RequireAttached();
            int[] counts = GetCounts(ReadFile(true), index);
            return unchecked(counts[0] + GetOffset(index));
        }

        internal void SetPosition(int index, int value)
        {
            RequireAttached();
            int[] counts = GetCounts(ReadFile(false), index);
            m_positionOffsets[index] = unchecked(value - counts[0]);
        }

        internal int GetIndexPosition(int index)
        {
            RequireAttached();
            return GetCounts(ReadFile(true), index)[1];
        }

        internal bool GetEnabled(int index)
        {
            RequireAttached();
            GetCounts(ReadFile(false), index);
            bool enabled;
            return m_enabled.TryGetValue(index, out enabled) && enabled;
        }

        internal void SetEnabled(int index, bool value)
        {
            RequireAttached();
            GetCounts(ReadFile(false), index);
            m_enabled[index] = value;
        }

        private int GetOffset(int index)
        {
            int offset;
            return m_positionOffsets.TryGetValue(index, out offset) ? offset : 0;
        }

        private static int[] GetCounts(EncoderFile file, int index)
        {
            if (index < 0 || index >= file.Counts.Count)
            {
                throw new ArgumentOutOfRangeException("index", index,
                    "The encoder file has " + file.Counts.Count + " encoder line(s).");
            }
            return file.Counts[index];
        }

        private static string FilePath()
        {
            return Environment.GetEnvironmentVariable(EncoderFileVariable);
        }

        /// <summary>
        /// Reads and parses the file. When it cannot be read, raises Error and then either throws
        /// (mustBeFresh) or falls back on the last file that could be read since the board
        /// attached.
        /// </summary>
        private EncoderFile ReadFile(bool mustBeFresh)
        {
            try
            {
                EncoderFile file = EncoderFile.Parse(File.ReadAllLines(FilePath()));
                m_lastGoodFile = file;
                return file;
            }
            catch (Exception ex) when (ex is IOException || ex is InvalidDataException || ex is UnauthorizedAccessException)
            {
                RaiseError("Cannot read the encoder file: " + ex.Message);
                if (!mustBeFresh && m_lastGoodFile != null)
                {
                    return m_lastGoodFile;
                }
                throw;
            }
        }

        /// <summary>
        /// The parsed contents of the encoder file.
        /// </summary>
        private class EncoderFile
        {
            public int SerialNumber;
            public readonly List<int[]> Counts = new List<int[]>();

            public static EncoderFile Parse(string[] lines)
            {
                EncoderFile file = new EncoderFile();
                for (int i = 0; i < lines.Length; i++)
                {
                    string line = lines[i].Trim();
                    if (line.Length == 0 || line.StartsWith("#"))
                    {
                        continue;
                    }
                    string[] parts = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length == 2 && String.Equals(parts[0], "serial", StringComparison.OrdinalIgnoreCase))
                    {
                        file.SerialNumber = ParseInt(parts[1], i);
                    }
                    else if (parts.Length == 2)
                    {
                        file.Counts.Add(new int[] { ParseInt(parts[0], i), ParseInt(parts[1], i) });
                    }
                    else
                    {
                        throw new InvalidDataException("Line " + (i + 1) + ": expected '<position> <index>' or 'serial <n>', found '" + line + "'.");
                    }
                }
                return file;
            }

            private static int ParseInt(string text, int lineIndex)
            {
                int value;
                if (!Int32.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out value))
                {
                    throw new InvalidDataException("Line " + (lineIndex + 1) + ": '" + text + "' is not a whole number.");
                }
                return value;
            }
        }
    }

    /// <summary>
    /// The encoder inputs of an Encoder board.
    /// </summary>
    public class EncoderEncoderCollection
    {
        private readonly Encoder m_encoder;

        internal EncoderEncoderCollection(Encoder encoder)
        {
            m_encoder = encoder;
        }

        /// <summary>
        /// The number of encoder inputs; 0 when the board is not attached.
        /// </summary>
        public int Count
        {
            get { return m_encoder.EncoderCount; }
        }
    }

    /// <summary>
    /// The encoder inputs of an Encoder board that can be enabled and disabled.
    /// </summary>
    public class EncoderWithEnableCollection
    {
        private readonly Encoder m_encoder;

        internal EncoderWithEnableCollection(Encoder encoder)
        {
            m_encoder = encoder;
        }

        /// <summary>
        /// The number of encoder inputs; 0 when the board is not attached.
        /// </summary>
        public int Count
        {
            get { return m_encoder.EncoderCount; }
        }

        /// <summary>
        /// One encoder input. Its members throw when the board is not attached or has no input at
        /// that index.
        /// </summary>
        public EncoderWithEnable this[int index]
        {
            get { return new EncoderWithEnable(m_encoder, index); }
        }
    }

    /// <summary>
    /// One encoder input of an Encoder board.
    /// </summary>
    public class EncoderWithEnable
    {
        private readonly Encoder m_encoder;
        private readonly int m_index;

        internal EncoderWithEnable(Encoder encoder, int index)
        {
            m_encoder = encoder;
            m_index = index;
        }

        /// <summary>
        /// The count: the file's count plus whatever offset setting it left.
        /// </summary>
        public int Position
        {
            get { return m_encoder.GetPosition(m_index); }
            set { m_encoder.SetPosition(m_index, value); }
        }

        /// <summary>
        /// The count at which the index pulse was last seen, as the file gives it.
        /// </summary>
        public int IndexPosition
        {
            get { return m_encoder.GetIndexPosition(m_index); }
        }

        public bool Enabled
        {
            get { return m_encoder.GetEnabled(m_index); }
            set { m_encoder.SetEnabled(m_index, value); }
        }
    }
}
