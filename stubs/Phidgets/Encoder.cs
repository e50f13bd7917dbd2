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
//     as a fault (Error is raised and that read throws). The number of encoders (Count, and the
//     check of an input's index when Enabled is read or set) is taken from the last file read
//     since the board attached, so a change in it shows there one read later.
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
using Phidgets.Events;
using Stubs;

namespace Phidgets
{
    public class Encoder : Phidget
    {
        /// <summary>
        /// The environment variable that names the encoder file.
        /// </summary>
        public const string EncoderFileVariable = "PHIDGETS_ENCODER_FILE";

        private readonly Dictionary<int, int> m_positionOffsets = new Dictionary<int, int>();
        private readonly Dictionary<int, bool> m_enabled = new Dictionary<int, bool>();
        private EncoderFile m_lastGoodFile;
        private bool m_opened = false;
        private bool m_attached = false;

        public event AttachEventHandler Attach;
        public event DetachEventHandler Detach;
        public event Events.ErrorEventHandler Error;

        /// <summary>
        /// Starts looking for the board. As with the real library, open() returns at once and
        /// attachment is reported later through Attach: here, the next time the program touches
        /// the board (Attached, SerialNumber or a collection), so handlers added right after
        /// open() see it.
        /// </summary>
        public void open()
        {
            m_opened = true;
        }

        /// <summary>
        /// True while the board is there. Reading it checks again, and raises Attach or Detach
        /// when the answer has changed since the last look.
        /// </summary>
        public bool Attached
        {
            get
            {
                CheckAttachment();
                return m_attached;
            }
        }

        /// <summary>
        /// The board's serial number. Throws when the board is not attached, as the real library
        /// does.
        /// </summary>
        public int SerialNumber
        {
            get
            {
                RequireAttached();
                return ReadFile(false).SerialNumber;
            }
        }

        /// <summary>
        /// All encoder inputs of the board: the same inputs as encodersWithEnable.
        /// </summary>
        public EncoderWithEnableCollection encoders
        {
            get { return new EncoderWithEnableCollection(this); }
        }

        /// <summary>
        /// The encoder inputs that can be enabled and disabled (all of them on this board).
        /// </summary>
        public EncoderWithEnableCollection encodersWithEnable
        {
            get { return new EncoderWithEnableCollection(this); }
        }

        /// <summary>
        /// The number of encoder lines in the last file read, or 0 when the board is not attached.
        /// </summary>
        internal int EncoderCount
        {
            get
            {
                if (!Attached)
                {
                    return 0;
                }
                return LastFile().Counts.Count;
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
            GetCounts(LastFile(), index);
            bool enabled;
            return m_enabled.TryGetValue(index, out enabled) && enabled;
        }

        internal void SetEnabled(int index, bool value)
        {
            RequireAttached();
            GetCounts(LastFile(), index);
            m_enabled[index] = value;
        }

        /// <summary>
        /// Looks for the board (the file exists) and raises Attach or Detach if it came or went.
        /// Offsets and Enabled start afresh on attach, as a freshly plugged board's would.
        /// </summary>
        private void CheckAttachment()
        {
            if (!m_opened)
            {
                return;
            }
            bool present = ReadingsFile.PathOf(EncoderFileVariable) != null;
            if (present && !m_attached)
            {
                m_attached = true;
                m_positionOffsets.Clear();
                m_enabled.Clear();
                m_lastGoodFile = null;
                AttachEventHandler handler = Attach;
                if (handler != null)
                {
                    handler(this, new AttachEventArgs());
                }
            }
            else if (!present && m_attached)
            {
                m_attached = false;
                DetachEventHandler handler = Detach;
                if (handler != null)
                {
                    handler(this, new DetachEventArgs());
                }
            }
        }

        /// <summary>
        /// Checks for the board and throws if it is not attached.
        /// </summary>
        private void RequireAttached()
        {
            CheckAttachment();
            if (!m_attached)
            {
                throw new InvalidOperationException("Phidget not physically attached.");
            }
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

        /// <summary>
        /// The last file read since the board attached; reads it when there is none yet.
        /// </summary>
        private EncoderFile LastFile()
        {
            return m_lastGoodFile ?? ReadFile(true);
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
                EncoderFile file = EncoderFile.Parse(ReadingsFile.Read(Environment.GetEnvironmentVariable(EncoderFileVariable)));
                m_lastGoodFile = file;
                return file;
            }
            catch (Exception ex) when (ex is IOException || ex is InvalidDataException || ex is UnauthorizedAccessException)
            {
                Events.ErrorEventHandler handler = Error;
                if (handler != null)
                {
                    handler(this, new Events.ErrorEventArgs());
                }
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

            public static EncoderFile Parse(List<ReadingsFile> lines)
            {
                EncoderFile file = new EncoderFile();
                foreach (ReadingsFile line in lines)
                {
                    if (line.Parts.Length == 2 && String.Equals(line.Parts[0], "serial", StringComparison.OrdinalIgnoreCase))
                    {
                        file.SerialNumber = ParseInt(line.Parts[1], line);
                    }
                    else if (line.Parts.Length == 2)
                    {
                        file.Counts.Add(new int[] { ParseInt(line.Parts[0], line), ParseInt(line.Parts[1], line) });
                    }
                    else
                    {
                        throw line.Fault("expected '<position> <index>' or 'serial <n>', found '" + line.Text + "'.");
                    }
                }
                return file;
            }

            private static int ParseInt(string text, ReadingsFile line)
            {
                int value;
                if (!Int32.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out value))
                {
                    throw line.Fault("'" + text + "' is not a whole number.");
                }
                return value;
            }
        }
    }

    /// <summary>
    /// The encoder inputs of an Encoder board, all of which can be enabled and disabled.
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
