using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace IxleTec.Tests
{
    /// <summary>
    /// Moves the encoder arm in tests: writes the coefficient file and the counts file that the
    /// Phidgets stand-in reads (PHIDGETS_ENCODER_FILE). The counts are those of an arm with the
    /// coefficients of devices.md A1: 0.011 degrees per yaw count, 0.010986355 per pitch count and
    /// 0.00043649 inches per range count.
    /// </summary>
    internal static class Arm
    {
        public const string Coefficients = "0,0,0.011,0,0,0,0.010986355,0,0,0.00043649,0";
        public const int YawIndex = 5000;
        public const int PitchIndex = 4000;

        /// <summary>
        /// The range count that indexing writes when the arm rests at pitch 8192 (90 degrees).
        /// </summary>
        public const int IndexedRange = 8609;

        private static int writtenYaw;
        private static int writtenRange;

        public static readonly string CountsFile = Path.Combine(Path.GetTempPath(), "ixletec-arm-" + Guid.NewGuid().ToString("N") + ".txt");

        public static string HomePadFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Fensaren Digital", "HomePad"); }
        }

        /// <summary>
        /// Writes the coefficients, puts the arm at rest (level, yaw 0, cord in) and points the
        /// stand-in at the counts file. Call before the program first opens the arm.
        /// </summary>
        public static void Setup()
        {
            Directory.CreateDirectory(HomePadFolder);
            File.WriteAllText(Path.Combine(HomePadFolder, "coeffs.txt"), Coefficients);
            Rest();
            Environment.SetEnvironmentVariable("PHIDGETS_ENCODER_FILE", CountsFile);
        }

        /// <summary>
        /// Makes the program's arm, which the page was given, read the coefficients again: another
        /// test may have opened it before Setup wrote them.
        /// </summary>
        public static void UseCoefficients(Control page)
        {
            Reach.Field<PhidgetsInterop>(page, "device").InitializeCoefficients();
        }

        public static void Rest()
        {
            Write(8192, 0, 0);
        }

        /// <summary>
        /// Pitch and yaw counts from their index marks, and the range encoder's own count.
        /// </summary>
        public static void Write(int pitchCounts, int yawCounts, int rangeCounts)
        {
            writtenYaw = yawCounts;
            writtenRange = rangeCounts;
            File.WriteAllText(CountsFile, "serial 80123\n"
                + (PitchIndex + pitchCounts) + " " + PitchIndex + "\n"
                + (YawIndex + yawCounts) + " " + YawIndex + "\n"
                + rangeCounts + " 0\n");
        }

        /// <summary>
        /// Puts the arm's tip at x, y, z inches from its base, once it has been indexed at rest.
        /// </summary>
        public static void MoveTo(double x, double y, double z)
        {
            double length = Math.Sqrt(x * x + y * y + z * z);
            int yawCounts = (int)Math.Round(Math.Atan2(x, y) * 180 / Math.PI / 0.011);
            int pitchCounts = (int)Math.Round(Math.Acos(z / length) * 180 / Math.PI / 0.010986355);
            double pitch = Math.Round(pitchCounts * 0.010986355, 4);
            double kValue = Math.Round(pitch / 360 * 2 * Math.PI * 375.724, 4);
            int rangeCounts = (int)Math.Round(length / 0.00043649 + kValue);
            Write(pitchCounts, yawCounts, rangeCounts - IndexedRange);
        }

        /// <summary>
        /// Lets the window handle its messages until the program's arm, which the page was given,
        /// has read the counts last written (at most 5 seconds).
        /// </summary>
        public static void WaitUntilRead(Control page)
        {
            PhidgetsInterop device = Reach.Field<PhidgetsInterop>(page, "device");
            DateTime end = DateTime.Now.AddSeconds(5);
            while ((device.YawCounts != writtenYaw || device.LengthCounts != writtenRange + IndexedRange) && DateTime.Now < end)
            {
                Pump(10);
            }
        }

        /// <summary>
        /// Lets the window handle its messages (the program polls the arm every 100 ms).
        /// </summary>
        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
