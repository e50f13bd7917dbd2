/*
 * Reads three channels of a Phidgets encoder board (pitch, yaw and a cord range) and turns their
 * counts into two angles in degrees, a length and X/Y/Z coordinates. Construction opens the board,
 * then loads polynomial coefficients and a pitch-correction factor from files in a fixed folder
 * under the user's application-data directory; attach events enable the three channels. Each
 * UpdateLocation call refreshes counts through UpdateEncoderCounts, evaluates the yaw, pitch and
 * range polynomials in that order, and projects the result into Cartesian coordinates. Until both
 * yaw and pitch report a non-zero index position, UpdateEncoderCounts only polls CheckForIndexes,
 * which then presets the range counter and records a baseline length. If a later length drops more
 * than 0.06 below that baseline, indexInvalid freezes the counts until the board attaches again.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using IxleTec.Models;

namespace IxleTec
{
	/// <summary>
	/// This class wraps the communication to a Phidgets encoder board.
	/// </summary>
	public class PhidgetsInterop
	{
        /// <summary>
        /// Board handle, created and opened in InitializeDevice; every read and enable goes through
        /// its encodersWithEnable list by channel index.
        /// </summary>
        private Phidgets.Encoder encoder;

        /// <summary>
        /// Divides range counts into inches in the offset-table paths, after the offset and KValue
        /// are subtracted.
        /// </summary>
        public const Double COUNTS_PER_INCH = 2291.0;
        /// <summary>
        /// Divides yaw and pitch counts into degrees in the offset-table paths. The polynomial path
        /// uses the loaded coefficients instead.
        /// </summary>
        public const Double COUNTS_PER_DEGREE = 91.022;
        public const Double ARM_LENGTH = 0.0d;
        public const Double EXTRA_CORD_LENGTH = 0.0d;
        /// <summary>
        /// Largest value of the 24-bit position counter. CalculateValues subtracts MAX_COUNTS + 1
        /// to unwrap a count that went below zero.
        /// </summary>
        public const long MAX_COUNTS = 16777215;
        /// <summary>
        /// Used by KValue and PulleyCircumference: 2·π·375.724 ≈ 2360.7435, so a quarter of it is
        /// about 590.1859.
        /// </summary>
        public const Double PULLEY_RADIUS = 375.724;
        /// <summary>
        /// How far Length may fall below initialLength before the range index counts as invalid.
        /// With initialLength 10.0, any Length under 9.94 trips it.
        /// </summary>
        public const double MAX_NEG_LENGTH_INVALID = -.06;
        /// <summary>
        /// Number of polynomial evaluations after indexing during which initialLength keeps
        /// following the latest Length.
        /// </summary>
        public const int MIN_RANGE_SAMPLES = 4;

        enum Mode { Off, Indexing, Testing, Snapshot, ZeroPoint };
		enum EncoderType {Pitch, Yaw, Length};
		/// <summary>
		/// Exposed through CurrentYawDirection. Only CalculateValues sets it, from the trend of yaw
		/// counts.
		/// </summary>
		public enum YawDirection {Clockwise, Counterclockwise}

        /// <summary>
        /// Pulley arc for the current pitch: (Pitch / 360) · 2π · PULLEY_RADIUS, rounded to four
        /// places. Pitch 90 gives 590.1859. Every length formula subtracts it from the range
        /// counts, so Length depends on the Pitch computed just before.
        /// </summary>
        public Double KValue
        {
            get
            {
                return Math.Round((this.Pitch / 360) * 2 * Math.PI * PULLEY_RADIUS, 4);
            }
        }
        /// <summary>
        /// Positions of the range, yaw and pitch channels in encodersWithEnable. Every getter,
        /// setter and enable call indexes through these three fields.
        /// </summary>
        private int RangeEncoderIndex = 2;
        private int YawEncoderIndex = 1;
        private int PitchEncoderIndex = 0;
        
        /// <summary>
        /// Yaw and pitch hold counts relative to their index positions; length holds the range
        /// position as read. CorrectPitchCounts may overwrite PitchCounts with its corrected value.
        /// </summary>
        public long PitchCounts = 0;
        public long YawCounts = 0;
        public long LengthCounts = 0;
        /// <summary>
        /// Copies taken in UpdateEncoderCounts right after a read, before CorrectPitchCounts
        /// rewrites PitchCounts.
        /// </summary>
        public long RawPitchCounts = 0;
        public long RawYawCounts = 0;
        public long RawLengthCounts = 0;
        
        /// <summary>
        /// Offsets last chosen by an offset-table path, kept public so callers can show them.
        /// </summary>
        public long CurrentYawOffset = 0;
        public long CurrentRangeOffset = 0;
        public long CurrentPitchOffset = 0;

        /// <summary>
        /// Bracket of the yaw table last used by CalculateValues. When yaw fell outside the table,
        /// low and high are both set to the nearer end.
        /// </summary>
        public double CurrentYawRangeLow = 0;
        public double CurrentYawRangeHigh = 0;
        public double CurrentYawOffsetLow = 0;
        public double CurrentYawOffsetHigh = 0;

        public long RangeIndexDifference;
        public long RangeIndexCounts;

        /// <summary>
        /// Breakpoints in degrees with matching offset counts for the table paths. The Left and
        /// Right interval arrays are read at indices 0 and 5, so those paths need at least six
        /// ascending entries, and each offset array needs at least as many entries as its interval
        /// array.
        /// </summary>
        double[] YawOffsetIntervals;
        long[] YawOffsets;
        double[] LengthOffsetValues;
        long[] LengthOffsets;
        double[] PitchOffsetValues;
        long[] PitchOffsets;
        double[] LeftYawOffsetIntervals;
        long[] LeftYawOffsets;
        double[] RightYawOffsetIntervals;
        long[] RightYawOffsets;
        long[] LeftPitchOffsets;
        long[] RightPitchOffsets;
        long[] LeftRangeOffsets;
        long[] RightRangeOffsets;
        /// <summary>
        /// Each list holds one coefficient array per parsed line, but the evaluators read element 0
        /// only: four terms (cubic) for yaw and pitch, three (quadratic) for range.
        /// </summary>
        private ArrayList RangeCoefficients;
        private ArrayList YawCoefficients;
        private ArrayList PitchCoefficients;

        /// <summary>
        /// Set to "Offsets" or "Formula" by UpdateLocationTest to report which path produced the
        /// current values.
        /// </summary>
        public String measureMethodUsed = "";

        /// <summary>
        /// Text of the cubic yaw coefficient, refreshed on every yaw evaluation.
        /// </summary>
        public String CurrentFirstYawCoeff = "";
        /// <summary>
        /// Zero turns pitch correction off. Loaded from the pitch-correction file at construction.
        /// </summary>
        public double PitchCorrectionCoefficient = 0.0d;
        /// <summary>
        /// Pitch counts before correction. Repeated evaluations subtract the correction from this
        /// same base, so the correction is never applied twice.
        /// </summary>
        public double OriginalPitchCounts = 0.0d;

        YawDirection currentYawDirection;

        public bool Connected = false;
        /// <summary>
        /// Counts CalculateValues calls, so the yaw direction is rechecked on every third call.
        /// </summary>
        private int checkCorrectionCount = 0;
        private long checkIndexesCounter = 0;
        /// <summary>
        /// Holds yaw counts, not degrees, from the last direction check.
        /// </summary>
        private double lastYaw = 0;
        private long lastYawOffset = 0;
        private double lastPitch = 0;

        private bool pitchIndexed = false;
        private System.Media.SoundPlayer soundPlayer;
        /// <summary>
        /// Set once both yaw and pitch report non-zero index positions. UpdateEncoderCounts reads
        /// counts only while this holds.
        /// </summary>
        public bool IndexesFound = false;
        /// <summary>
        /// Set on the first successful indexing, so that a later loss of the board triggers the
        /// disconnect alert and forces re-indexing.
        /// </summary>
        private bool indexesWereConnected = false;
        /// <summary>
        /// Limits the five-blip alert to one play per loss. Cleared again on re-indexing.
        /// </summary>
        private bool playedDisconnectedSound = false;
        private long indexCounter = 0;
        private long RangeIndex;
        /// <summary>
        /// Cleared when CalculateValues throws, which stops UpdateLocation from reading the board
        /// again.
        /// </summary>
        private bool measuringOn = true;
        /// <summary>
        /// Baseline for the invalid-range test. It is taken at indexing, then follows Length during
        /// the first MIN_RANGE_SAMPLES polynomial evaluations.
        /// </summary>
        private Double initialLength = 0;
        /// <summary>
        /// Once set, UpdateEncoderCounts and CheckForIndexes stop changing counts until
        /// InitializeRangeIndexTracking clears it on attach.
        /// </summary>
        public bool indexInvalid = false;
        /// <summary>
        /// Number of polynomial evaluations that have updated initialLength since the last attach.
        /// </summary>
        private int calculateValuesFromFormulaCount = 0;
        /// <summary>
        /// Cleared after each fresh pitch read, so CorrectPitchCounts captures a new base exactly
        /// once per read.
        /// </summary>
        private bool pitchCountsCorrected = false;
        #region PROPERTIES

        // Calculated coords
        public double Pitch = 0.0;
        /// <summary>
        /// Yaw and Pitch are in degrees and Length comes from the range polynomial. X, Y and Z are
        /// derived from these three by CalculateSpatialCoords.
        /// </summary>
        public double Yaw = 0.0;
        public double Length = 0.0;
        public double X = 0.0;
        public double Y = 0.0;
        public double Z = 0.0;
        #endregion PROPERTIES

        #region METHODS

        /// <summary>
        /// Opens the board first, then loads coefficients and the pitch-correction factor. With
        /// neither file present, every polynomial term is zero, so Yaw, Pitch and Length all
        /// evaluate to 0.
        /// </summary>
        public PhidgetsInterop()
		{
            soundPlayer  = new System.Media.SoundPlayer();
            PitchCounts = 0;
            YawCounts = 0;
            LengthCounts = 0;

            this.InitializeDevice();
            this.InitializeCoefficients();
            this.InitializePitchCorrection();
        }
        
        /// <summary>
        /// Any exception from creating or opening the board leaves Connected false instead of
        /// propagating. Connected becomes true once open and handler hookup succeed, whether or not
        /// the board has attached yet.
        /// </summary>
        public void InitializeDevice()
		{
			try
			{
				this.encoder = new Phidgets.Encoder();
				if (this.encoder == null)
				{
					MessageBox.Show("Could not connect to the Phidgets device!");
				}
                this.encoder.open();
                this.AttachEncoderEventHandlers();
                this.Connected = true;
                lastPitch = 0.0;
                pitchIndexed = false;
            }
			catch (Exception)
			{
                this.Connected = false;
			}
        }

        /// <summary>
        /// Subscribes to attach, detach and error events only.
        /// </summary>
        private void AttachEncoderEventHandlers()
        {
            this.encoder.Attach += new Phidgets.Events.AttachEventHandler(this.encoder_Attach);
            this.encoder.Detach += new Phidgets.Events.DetachEventHandler(this.encoder_Detach);
            this.encoder.Error += new Phidgets.Events.ErrorEventHandler(this.encoder_Error);
        }

        /// <summary>
        /// On attach, enables all three channels and resets range-index tracking, so a reattached
        /// board starts with a cleared indexInvalid and a fresh baseline. A failure here marks the
        /// class disconnected.
        /// </summary>
        private void encoder_Attach(object sender, Phidgets.Events.AttachEventArgs e)
        {
            try
            { 
                Phidgets.Encoder attachedEncoderBoard = (Phidgets.Encoder)sender;
                this.EnableEncoderRangeAxis();
                this.EnableEncoderPitchAxis();
                this.EnableEncoderYawAxis();

                this.InitializeRangeIndexTracking();
            }
            catch (Exception)
            {
                this.Connected = false;
            }
        }

        /// <summary>
        /// Clearing indexInvalid lets CheckForIndexes run again. Zeroing the sample count lets
        /// StoreInitialRangeWhenStabilized retake the baseline over the next four evaluations.
        /// IndexesFound is left as it is.
        /// </summary>
        private void InitializeRangeIndexTracking()
        {
            indexInvalid = false;
            initialLength = 0;
            calculateValuesFromFormulaCount = 0;
        }

        private void encoder_Detach(object sender, Phidgets.Events.DetachEventArgs e)
        {
            Phidgets.Encoder detachedEncoderBoard = (Phidgets.Encoder)sender;
            
        }

        private void encoder_Error(object sender, Phidgets.Events.ErrorEventArgs e)
        {
            Phidgets.Phidget errorPhidget = (Phidgets.Phidget)sender;
            
        }

        private void encoder_InputChange(object sender, Phidgets.Events.InputChangeEventArgs e)
        {
        }

        /// <summary>
        /// Runs the same count refresh that UpdateLocation performs.
        /// </summary>
        private void encoder_PositionChange(object sender, Phidgets.Events.EncoderPositionChangeEventArgs e)
        {
            this.UpdateEncoderCounts();
        }

        /// <summary>
        /// Builds fresh lists on each call, so calling again replaces the coefficients rather than
        /// appending to them.
        /// </summary>
        public void InitializeCoefficients()
        {
            this.RangeCoefficients = new ArrayList();
            this.PitchCoefficients = new ArrayList();
            this.YawCoefficients = new ArrayList();
            this.ParseCoefficients();
        }

        private void ParseCoefficients()
        {
            if (isCoefficientsFileExists())
            {
                String[] coefficientLines = ReadCoefficientsFromFile();
                if(coefficientLines.Length == 1)
                {   
                    // The values are parsed with the invariant culture, so they use a dot as the
                    // decimal mark and do not clash with this comma split.
                    String[] lineParts = coefficientLines[0].Split(new char[] { ',' });
                    double[] yawCoefficients = ParseYawCoefficientsFromFullLine(lineParts);
                    double[] pitchCoefficients = ParsePitchCoefficientsFromFullLine(lineParts);
                    double[] rangeCoefficients = ParseRangeCoefficientsFromFullLine(lineParts);
                    YawCoefficients.Add(yawCoefficients);
                    PitchCoefficients.Add(pitchCoefficients);
                    RangeCoefficients.Add(rangeCoefficients);
                }
                else
                {
                    for (int j = 0; j < coefficientLines.Length; j++)
                    {
                        if (j == 0)
                        {
                            String[] coefficients = coefficientLines[j].Split(new char[] { '\t' });
                            YawCoefficients.Add(ParseYawCoefficientsFromLine(coefficients));
                        }
                        else if (j == 1)
                        {
                            String[] coefficients = coefficientLines[j].Split(new char[] { '\t' });
                            PitchCoefficients.Add(ParsePitchCoefficientsFromLine(coefficients));
                        }
                        else
                        {
                            String[] coefficients = coefficientLines[j].Split(new char[] { '\t' });
                            RangeCoefficients.Add(ParseRangeCoefficientsFromLine(coefficients));
                        }
                    }
                }
            }
            else
            {
                // With no file, zero-filled arrays of the expected lengths are added, so the
                // evaluators still find element 0.
                YawCoefficients.Add(new double[4]);
                PitchCoefficients.Add(new double[4]);
                RangeCoefficients.Add(new double[3]);
            }
        }

        /// <summary>
        /// Coefficient files are written with a dot as the decimal mark, whatever the culture.
        /// </summary>
        private static double ParseCoefficient(string field)
        {
            // A malformed field throws FormatException. Nothing between here and the constructor
            // catches it.
            return double.Parse(field, CultureInfo.InvariantCulture);
        }

        private static double[] ParseRangeCoefficientsFromLine(String[] fields)
        {
            // A line with fewer than three tab-separated fields throws IndexOutOfRangeException.
            return new double[] { ParseCoefficient(fields[0]), ParseCoefficient(fields[1]), ParseCoefficient(fields[2]) };
        }
        private static double[] ParsePitchCoefficientsFromLine(String[] fields)
        {
            return new double[] { ParseCoefficient(fields[0]), ParseCoefficient(fields[1]), ParseCoefficient(fields[2]), ParseCoefficient(fields[3]) };
        }
        private static double[] ParseYawCoefficientsFromLine(String[] fields)
        {
            return new double[] { ParseCoefficient(fields[0]), ParseCoefficient(fields[1]), ParseCoefficient(fields[2]), ParseCoefficient(fields[3]) };
        }

        /// <summary>
        /// Reads indices 8–10 of the comma line, so a line with fewer than 11 fields throws.
        /// </summary>
        private static double[] ParseRangeCoefficientsFromFullLine(String[] fields)
        {
            return new double[] { ParseCoefficient(fields[8]), ParseCoefficient(fields[9]), ParseCoefficient(fields[10]) };
        }

        private static double[] ParsePitchCoefficientsFromFullLine(String[] fields)
        {
            return new double[] { ParseCoefficient(fields[4]), ParseCoefficient(fields[5]), ParseCoefficient(fields[6]), ParseCoefficient(fields[7]) };
        }
        private static double[] ParseYawCoefficientsFromFullLine(String[] fields)
        {
            return new double[] { ParseCoefficient(fields[0]), ParseCoefficient(fields[1]), ParseCoefficient(fields[2]), ParseCoefficient(fields[3]) };
        }

        private static String[] ReadCoefficientsFromFile()
        {
            return System.IO.File.ReadAllLines(CoefficientsFilePath());
        }
        private static string CoefficientsFilePath()
        {
            // Both data files sit in the same fixed subfolder of the per-user application-data
            // directory, with the path joined by backslashes.
            return System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\Fensaren Digital\\HomePad\\coeffs.txt";
        }
        private static Boolean isCoefficientsFileExists()
        {
            return System.IO.File.Exists(CoefficientsFilePath());
        }
        private void InitializePitchCorrection()
        {
            PitchCorrectionCoefficient = ParsePitchCorrectionCoefficientsFile();
        }
        /// <summary>
        /// A missing or empty file gives 0, which CorrectPitchCounts treats as no correction.
        /// Parsing uses the current culture; leading and trailing white space, such as a final
        /// newline, is accepted.
        /// </summary>
        private static double ParsePitchCorrectionCoefficientsFile()
        {
            double value = 0.0;
            if (isPitchCorrectionCoeffFileExists())
            {
                String fileContent = ReadPitchCorrectionCoeffFile();
                if (fileContent.Length > 0)
                {
                    value = double.Parse(fileContent);
                }
            }
            return value;
        }
        private static string ReadPitchCorrectionCoeffFile()
        {
            return System.IO.File.ReadAllText(PitchCorrectionFilePath());
        }
        private static string PitchCorrectionFilePath()
        {
            return System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\Fensaren Digital\\HomePad\\pitch_corr_coeff.txt";
        }
        private static Boolean isPitchCorrectionCoeffFileExists()
        {
            return System.IO.File.Exists(PitchCorrectionFilePath());
        }
        /// <summary>
        /// Before indexing, this only polls CheckForIndexes. After indexing, yaw and pitch are read
        /// relative to their index positions and range is read as is. A failed read is swallowed
        /// and the previous counts stay.
        /// </summary>
        public void UpdateEncoderCounts()
        {
            if (IndexesFound && !indexInvalid)
            {
                if (IsEncoderEnabled())
                {
                    try
                    {
                        int encoderYawCounts = GetEncoderYawPositionCounts();
                        int encoderYawIndexCounts = GetEncoderYawIndexPositionCounts();
                        YawCounts = encoderYawCounts - encoderYawIndexCounts;

                        LengthCounts = GetEncoderRangePositionCounts();
                        
                        int encoderPitchCounts = GetEncoderPitchPositionCounts();
                        int encoderPitchIndexCounts = GetEncoderPitchIndexPositionCounts();
                        PitchCounts = encoderPitchCounts - encoderPitchIndexCounts;
                        // The fresh pitch counts are uncorrected, so CorrectPitchCounts must
                        // capture them as its new base.
                        pitchCountsCorrected = false;
                   }
                    catch 
                    { }
                }
                RawLengthCounts = LengthCounts;
                RawPitchCounts = PitchCounts;
                RawYawCounts = YawCounts;
                // Compares the Length from the previous evaluation, since the polynomials run
                // after this. For example, with initialLength 12.5, a Length of 12.43 is below
                // 12.44, so indexInvalid is set and counts freeze.
                if(IsCurrentLengthLessThanInitialLength())
                {
                    indexInvalid = true;
                    return;
                }
            }
            else
            {
                // MainPage.CalibrationMode decides whether indexing presets the range counter and
                // records the baseline.
                this.CheckForIndexes(MainPage.CalibrationMode);
            }

        }

        private bool IsCurrentLengthLessThanInitialLength()
        {
            return Length < initialLength + MAX_NEG_LENGTH_INVALID;
        }

        /// <summary>
        /// The range channel only needs the list to be non-empty, while the yaw and pitch channels
        /// must each report Enabled.
        /// </summary>
        private bool IsEncoderEnabled()
        {
            bool rangeEncoderDevice = encoder.encodersWithEnable.Count > 0;
            bool yawEncoderAxis = IsYawEncoderAxisEnabled();
            bool pitchEncoderAxis = IsPitchEncoderAxisEnabled();
            return encoder != null && rangeEncoderDevice && yawEncoderAxis && pitchEncoderAxis;
        }

        private bool IsPitchEncoderAxisEnabled()
        {
            return encoder.encodersWithEnable[this.PitchEncoderIndex].Enabled;
        }

        private bool IsYawEncoderAxisEnabled()
        {
            return encoder.encodersWithEnable[this.YawEncoderIndex].Enabled;
        }

        /// <summary>
        /// The index position is where the channel last saw its index pulse. CheckForIndexes treats
        /// 0 as not yet seen.
        /// </summary>
        protected int GetEncoderPitchIndexPositionCounts()
        {
            return encoder.encodersWithEnable[this.PitchEncoderIndex].IndexPosition;
        }
        protected int GetEncoderPitchPositionCounts()
        {
            return encoder.encodersWithEnable[this.PitchEncoderIndex].Position;
        }
        protected int GetEncoderRangePositionCounts()
        {
            return encoder.encodersWithEnable[this.RangeEncoderIndex].Position;
        }
        protected int GetEncoderYawIndexPositionCounts()
        {
            return encoder.encodersWithEnable[this.YawEncoderIndex].IndexPosition;
        }
        protected int GetEncoderYawPositionCounts()
        {
            return encoder.encodersWithEnable[this.YawEncoderIndex].Position;
        }

        /// <summary>
        /// Presets the range counter to the count that indexing would use at a pitch of 90 degrees:
        /// 8018.5 + 590.1859 rounds to 8609. It then enables the channel and plays the chime.
        /// </summary>
        public void IndexRangeForCalibration()
        {
            int temporaryRangeCounts = TemporaryCalibrationRangeCounts();
            SetEncoderRangePositionCounts(temporaryRangeCounts);
            EnableEncoderRangeAxis();
            PlayChimesSound();
        }

        private static int TemporaryCalibrationRangeCounts()
        {
            return ArbitraryStartingRangeCounts(TemporaryCalibrationKValue());
        }

        private void PlayChimesSound()
        {
            soundPlayer.SoundLocation = Application.StartupPath + "\\Sounds\\chimes.wav";
            soundPlayer.Play();
        }

        private Boolean EnableEncoderRangeAxis()
        {
            return encoder.encodersWithEnable[this.RangeEncoderIndex].Enabled = true;
        }

        private void SetEncoderRangePositionCounts(int counts)
        {
            encoder.encodersWithEnable[this.RangeEncoderIndex].Position = counts;
        }

        /// <summary>
        /// Matches KValue with Pitch fixed at 90: 0.25 · 2360.7435 ≈ 590.1859.
        /// </summary>
        private static double TemporaryCalibrationKValue()
        {
            return Math.Round((0.25) * PulleyCircumference(), 4);
        }
        private static double PulleyCircumference()
        {
            return 2.0 * PULLEY_RADIUS * Math.PI;
        }

        /// <summary>
        /// Enables yaw and pitch and treats the board as indexed only when both index positions are
        /// non-zero. Any exception counts as not found. A set indexInvalid blocks the whole check.
        /// </summary>
        private void CheckForIndexes(bool calibration)
        {
            if(indexInvalid) { return; }
            if(!IndexesFound)
            {
                bool indexesFoundTemp = true;
                try
                {
                    this.EnableEncoderYawAxis();
                    this.EnableEncoderPitchAxis();
                    int yawIndexCountsTemp = GetEncoderYawIndexPositionCounts();
                    int pitchIndexCountsTemp = GetEncoderPitchIndexPositionCounts();
                    if (yawIndexCountsTemp == 0 || pitchIndexCountsTemp == 0)
                    {
                        indexesFoundTemp = false;
                    }
                    EnableEncoderRangeAxis();
                }
                catch(Exception)
                {
                    indexesFoundTemp = false;
                }
                IndexesFound = indexesFoundTemp;
                if(IndexesFound)
                {
                    indexesWereConnected = true;
                    playedDisconnectedSound = false;
                    // Outside calibration, UpdateLocation runs once with IndexesFound already
                    // true, so it reads counts and evaluates Pitch. The range counter is then
                    // preset from that Pitch's KValue. initialLength takes the Length computed
                    // before the preset.
                    if(!calibration)
                    {
                        Yaw = 0;
                        UpdateLocation();
                        EnableEncoderRangeAxis();
                        int startingRangeCounts = ArbitraryStartingRangeCounts(KValue);
                        SetEncoderRangePositionCounts(startingRangeCounts);
                        initialLength = Length;
                    }
                    soundPlayer.SoundLocation = Application.StartupPath + "\\Sounds\\chimes.wav";
                    soundPlayer.Play();
                    MainPage.GetInstance().OnDeviceIndexed(new System.EventArgs());
                }
            }
        }

        /// <summary>
        /// Adds 8018.5 to kValue. Convert.ToInt32 rounds to the nearest integer with ties to even,
        /// so a kValue of 590.1859 gives 8609.
        /// </summary>
        private static int ArbitraryStartingRangeCounts(double kValue)
        {
            return Convert.ToInt32(((5400.0 + 2618.5) + kValue));
        }

        private Boolean EnableEncoderPitchAxis()
        {
            return encoder.encodersWithEnable[this.PitchEncoderIndex].Enabled = true;
        }

        private Boolean EnableEncoderYawAxis()
        {
            return encoder.encodersWithEnable[this.YawEncoderIndex].Enabled = true;
        }

        public YawDirection CurrentYawDirection
        {
            get { return currentYawDirection; }
        }
        /// <summary>
        /// Picks the path from the Yaw of the previous evaluation: below −33.06 the left tables,
        /// above 33.03 the right tables, otherwise the polynomials. testOffsets stands in for the
        /// yaw offset table only.
        /// </summary>
        public void UpdateLocationTest(long[] testOffsets)
        {
            if (Yaw < -33.06)
            {
                this.CalculateLeftOffsetValuesTest(testOffsets);
                measureMethodUsed = "Offsets";
            }
            else if (Yaw > 33.03)
            {
                this.CalculateRightOffsetValuesTest(testOffsets);
                measureMethodUsed = "Offsets";
            }
            else
            {
                this.CalculateValuesFromFormula();
                measureMethodUsed = "Formula";
            }
            this.CalculateSpatialCoords();
        }
        
        /// <summary>
        /// Requires the board to be attached and measuring to be on. Otherwise, once indexing has
        /// happened, it drops IndexesFound so the next successful poll re-indexes, and it sounds
        /// the alert.
        /// </summary>
        public void UpdateLocation()
        {
            if (encoder.Attached && measuringOn)
            {
                UpdateEncoderCounts();
                // Counts must be read before the polynomials run, and the coordinates must come
                // last because they use the new Yaw, Pitch and Length.
                this.CalculateValuesFromFormula();
                this.CalculateSpatialCoords();
            }
            else if (this.indexesWereConnected)
            {
                this.IndexesFound = false;
                PlayDisconnectedSoundIfNeeded();
            }
        }

        private void PlayDisconnectedSoundIfNeeded()
        {
            if (!playedDisconnectedSound)
            {
                PlayDisconnectedSound();
            }
        }

        /// <summary>
        /// SoundPlayer.Play is asynchronous, so the one-second sleeps space out the five plays.
        /// This blocks the calling thread for about five seconds.
        /// </summary>
        private void PlayDisconnectedSound()
        {
            for(int i = 0; i<5; ++i)
            {
                soundPlayer.SoundLocation = Application.StartupPath + "\\Sounds\\blip_blip2.wav";
                soundPlayer.Play();
                System.Threading.Thread.Sleep(1000);
            }
            playedDisconnectedSound = true;
        }

        /// <summary>
        /// Returns null when there is no board handle or no channel has been reported yet.
        /// </summary>
        public String SerialNumber
        {
            get
            {
                if (this.encoder == null)
                {
                    return null;
                }
                if (this.encoder.encoders.Count == 0)
                {
                    return null;
                }
                return this.encoder.SerialNumber.ToString();
            }
        }

        /// <summary>
        /// Interpolates between two offsets by the position of |yaw| between |angle1| and |angle2|.
        /// For example, angles −40 and −30, yaw −35 and offsets 100 and 200 give portion (35 −
        /// 40)/(30 − 40) = 0.5, so 100 + 0.5·100 = 150. If both angles have the same absolute
        /// value, the divisor is zero.
        /// </summary>
        public double AdjustOffset(double angle1, double angle2, double yaw, long offset1, long offset2)
        {
            double adjust = 0.0;
            double offsetDifference = Math.Abs((double)offset1 - (double)offset2);
            double range1 = 0.0;
            double range2 = 0.0;
            if (Math.Abs(angle1) > Math.Abs(angle2))
            {
                range2 = Math.Abs(angle2);
                range1 = Math.Abs(angle1);
            }
            else
            {
                range2 = Math.Abs(angle2);
                range1 = Math.Abs(angle1);
            }

            double differenceFromAngleToTest = Math.Abs(yaw) - range1;
            double portion = differenceFromAngleToTest / (range2 - range1);
            double percentDifference = offsetDifference * portion;

            // Steps from offset1 toward offset2 in either direction, by the portion times their
            // gap.
            if (offset1 > offset2)
            {
                adjust = (double)offset1 - percentDifference;
            }
            else
            {
                adjust = (double)offset1 + percentDifference;
            }
            return adjust;
        }

        /// <summary>
        /// Yaw goes first because the pitch correction uses Yaw squared. Range goes last because
        /// KValue uses the new Pitch.
        /// </summary>
        private void CalculateValuesFromFormula()
        {
            this.CorrectTheYawUsingCoefficients();
            this.CorrectThePitchUsingCoefficients();
            this.CorrectTheRangeUsingCoefficients();
            StoreInitialRangeWhenStabilized();
        }

        /// <summary>
        /// For the first four evaluations after an attach, initialLength follows Length. From the
        /// fifth evaluation on, it stays fixed for the comparison in UpdateEncoderCounts.
        /// </summary>
        private void StoreInitialRangeWhenStabilized()
        {
            if (IsIndexedRangeStable())
            {
                calculateValuesFromFormulaCount++;
                initialLength = Length;
            }
        }

        private bool IsIndexedRangeStable()
        {
            return IndexesFound && calculateValuesFromFormulaCount < MIN_RANGE_SAMPLES;
        }

        /// <summary>
        /// Quadratic in range counts minus KValue. For example, coefficients {0, 0.001, 2} with
        /// LengthCounts 8609 and KValue 590.1859 give x0 = 8018.8141 and Length = 10.0188.
        /// </summary>
        private void CorrectTheRangeUsingCoefficients()
        {
            int i = 0;
            double[] rangeCoeffs = (double[])this.RangeCoefficients[i];
            double x0 = LengthCounts - KValue;
            Length = rangeCoeffs[0] * Math.Pow(x0, 2)
                   + rangeCoeffs[1] * (x0)
                   + rangeCoeffs[2];
            Length = Math.Round(Length, 4);
        }

        /// <summary>
        /// Cubic in YawCounts, with the coefficients ordered from the highest power down.
        /// </summary>
        private void CorrectTheYawUsingCoefficients()
        {
            int i = 0;
            double[] yawCoeffs = (double[])this.YawCoefficients[i];
            this.CurrentFirstYawCoeff = yawCoeffs[0].ToString();
            Yaw = yawCoeffs[0] * Math.Pow((double)YawCounts, 3)
                + yawCoeffs[1] * Math.Pow((double)YawCounts, 2)
                + yawCoeffs[2] * (double)YawCounts
                + yawCoeffs[3];
            Yaw = Math.Round(Yaw, 4);
        }

        /// <summary>
        /// Same cubic form as yaw, but applied to pitch counts after the yaw-dependent correction.
        /// </summary>
        private void CorrectThePitchUsingCoefficients()
        {
            int i = 0;
            double[] pitchCoeffs = (double[])this.PitchCoefficients[i];
            long correctedPitchCounts = CorrectPitchCounts();
            Pitch = pitchCoeffs[0] * Math.Pow((double)correctedPitchCounts, 3)
                   + pitchCoeffs[1] * Math.Pow((double)correctedPitchCounts, 2)
                   + pitchCoeffs[2] * (double)correctedPitchCounts
                   + pitchCoeffs[3];
            Pitch = Math.Round(Pitch, 4);
        }

        /// <summary>
        /// Subtracts coefficient · Yaw² from the pitch counts. For example, 0.5 with base 1000 and
        /// Yaw 10 gives 950. The base is captured once per fresh read, so repeated calls do not
        /// compound. With coefficient 0, counts pass through unchanged.
        /// </summary>
        private long CorrectPitchCounts()
        {
            long correctedPitchCounts;
            if (PitchCorrectionCoefficient != 0.0)
            {
                if (!pitchCountsCorrected)
                {
                    OriginalPitchCounts = PitchCounts;
                }
                // Math.Round rounds halves to even, and the result replaces PitchCounts.
                correctedPitchCounts = (long)Math.Round((double)(OriginalPitchCounts - PitchCorrectionCoefficient * (Yaw * Yaw)));
                PitchCounts = correctedPitchCounts;
                pitchCountsCorrected = true;
            }
            else
            {
                OriginalPitchCounts = PitchCounts;
                correctedPitchCounts = PitchCounts;
            }
            return correctedPitchCounts;
        }

        /// <summary>
        /// Recomputes Yaw from its counts first, using testOffsets as the yaw table. Pitch and
        /// range are then bracketed by that new Yaw in the left tables. Outside the breakpoints the
        /// end offset is used; inside, AdjustOffset interpolates.
        /// </summary>
        private void CalculateLeftOffsetValuesTest(long[] testOffsets)
        {
            double yawOffset1 = 0.0;
            double pitchOffset1 = 0.0;
            double rangeOffset1 = 0.0;

            long yawOffset;
            long pitchOffset;
            long rangeOffset;

            #region YAW
            // Values above the breakpoint at index 5 clamp to it, and values below index 0 clamp
            // to that end.
            if (Yaw > LeftYawOffsetIntervals[5])
            {
                yawOffset1 = LeftYawOffsets[5];
            }
            else if (Yaw < LeftYawOffsetIntervals[0])
            {
                yawOffset1 = LeftYawOffsets[0];
            }
            else
            {
                for (int j = 0; j < LeftYawOffsetIntervals.Length - 1; j++)
                {
                    if ((LeftYawOffsetIntervals[j] <= Yaw) && (LeftYawOffsetIntervals[j + 1] > Yaw))
                    {
                        yawOffset1 = AdjustOffset(LeftYawOffsetIntervals[j],
                                                  LeftYawOffsetIntervals[j + 1],
                                                  Yaw,
                                                  testOffsets[j],
                                                  testOffsets[j + 1]);
                        break;
                    }
                }
            }

            yawOffset = Convert.ToInt64(yawOffset1);
            CurrentYawOffset = yawOffset;
            // Converts to degrees: with 910 counts and offset 0, 910 / 91.022 = 9.9976.
            Yaw = ((double)YawCounts - yawOffset) / COUNTS_PER_DEGREE;
            Yaw = Math.Round(Yaw, 4);
            #endregion YAW
            #region PITCH
            // Brackets by the Yaw just recomputed, not the Yaw that chose the yaw bracket.
            if (Yaw > LeftYawOffsetIntervals[5])
            {
                pitchOffset1 = LeftPitchOffsets[5];
            }
            else if (Yaw < LeftYawOffsetIntervals[0])
            {
                pitchOffset1 = LeftPitchOffsets[0];
            }
            else
            {
                for (int j = 0; j < LeftYawOffsetIntervals.Length - 1; j++)
                {
                    if ((LeftYawOffsetIntervals[j] <= Yaw) && (LeftYawOffsetIntervals[j + 1] > Yaw))
                    {
                        pitchOffset1 = AdjustOffset(LeftYawOffsetIntervals[j],
                                                    LeftYawOffsetIntervals[j + 1],
                                                    Yaw,
                                                    LeftPitchOffsets[j],
                                                    LeftPitchOffsets[j + 1]);
                    }
                }
            }

            pitchOffset = Convert.ToInt64(pitchOffset1);
            CurrentPitchOffset = pitchOffset; 
            Pitch = ((double)PitchCounts - pitchOffset) / COUNTS_PER_DEGREE;
            Pitch = Math.Round(Pitch, 4);
            #endregion PITCH
            #region RANGE
            if (Yaw > LeftYawOffsetIntervals[5])
            {
                rangeOffset1 = LeftRangeOffsets[5];
            }
            else if (Yaw < LeftYawOffsetIntervals[0])
            {
                rangeOffset1 = LeftRangeOffsets[0];
            }
            else
            {
                for (int j = 0; j < LeftYawOffsetIntervals.Length - 1; j++)
                {
                    if ((LeftYawOffsetIntervals[j] <= Yaw) && (LeftYawOffsetIntervals[j + 1] > Yaw))
                    {
                        rangeOffset1 = AdjustOffset(LeftYawOffsetIntervals[j],
                                                    LeftYawOffsetIntervals[j + 1],
                                                    Yaw,
                                                    LeftRangeOffsets[j],
                                                    LeftRangeOffsets[j + 1]);
                    }
                }
            }

            rangeOffset = Convert.ToInt64(rangeOffset1);
            CurrentRangeOffset = rangeOffset;
            // Converts to inches: LengthCounts 30000, offset 0 and KValue 590.1859 give 29409.8141
            // / 2291 = 12.8371.
            Length = ((double)LengthCounts - rangeOffset - this.KValue) / COUNTS_PER_INCH;
            Length = Math.Round(Length, 4);
            #endregion RANGE
        }

        /// <summary>
        /// Mirrors the left test path but uses the right breakpoints and right pitch and range
        /// tables, with testOffsets again taking the place of the yaw table.
        /// </summary>
        private void CalculateRightOffsetValuesTest(long[] testOffsets )
        {
            double yawOffset1 = 0.0;
            double pitchOffset1 = 0.0;
            double rangeOffset1 = 0.0;

            long yawOffset;
            long pitchOffset;
            long rangeOffset;

            #region YAW
            if (Yaw > RightYawOffsetIntervals[5])
            {
                yawOffset1 = RightYawOffsets[5];
            }
            else if (Yaw < RightYawOffsetIntervals[0])
            {
                yawOffset1 = RightYawOffsets[0];
            }
            else
            {
                for (int j = 0; j < RightYawOffsetIntervals.Length - 1; j++)
                {
                    if ((RightYawOffsetIntervals[j] <= Yaw) && (RightYawOffsetIntervals[j + 1] > Yaw))
                    {
                        yawOffset1 = AdjustOffset(RightYawOffsetIntervals[j],
                                                  RightYawOffsetIntervals[j + 1],
                                                  Yaw,
                                                     testOffsets[j],
                                                     testOffsets[j + 1]);
                    }
                }
            }

            yawOffset = Convert.ToInt64(yawOffset1);
            CurrentYawOffset = yawOffset;
            Yaw = ((double)YawCounts - yawOffset) / COUNTS_PER_DEGREE;
            Yaw = Math.Round(Yaw, 4);
            #endregion YAW
            #region PITCH
            if (Yaw > RightYawOffsetIntervals[5])
            {
                pitchOffset1 = RightPitchOffsets[5];
            }
            else if (Yaw < RightYawOffsetIntervals[0])
            {
                pitchOffset1 = RightPitchOffsets[0];
            }
            else
            {
                for (int j = 0; j < RightYawOffsetIntervals.Length - 1; j++)
                {
                    if ((RightYawOffsetIntervals[j] <= Yaw) && (RightYawOffsetIntervals[j + 1] > Yaw))
                    {
                        pitchOffset1 = AdjustOffset(RightYawOffsetIntervals[j],
                                                    RightYawOffsetIntervals[j + 1],
                                                    Yaw,
                                                    RightPitchOffsets[j],
                                                    RightPitchOffsets[j + 1]);
                    }
                }
            }

            pitchOffset = Convert.ToInt64(pitchOffset1);
            CurrentPitchOffset = pitchOffset;
            Pitch = ((double)PitchCounts - pitchOffset) / COUNTS_PER_DEGREE;
            Pitch = Math.Round(Pitch, 4);
            #endregion PITCH
            #region RANGE
            if (Yaw > RightYawOffsetIntervals[5])
            {
                rangeOffset1 = RightRangeOffsets[5];
            }
            else if (Yaw < RightYawOffsetIntervals[0])
            {
                rangeOffset1 = RightRangeOffsets[0];
            }
            else
            {
                for (int j = 0; j < RightYawOffsetIntervals.Length - 1; j++)
                {
                    if ((RightYawOffsetIntervals[j] <= Yaw) && (RightYawOffsetIntervals[j + 1] > Yaw))
                    {
                        rangeOffset1 = AdjustOffset(RightYawOffsetIntervals[j],
                                                    RightYawOffsetIntervals[j + 1],
                                                    Yaw,
                                                    RightRangeOffsets[j],
                                                    RightRangeOffsets[j + 1]);
                    }
                }
            }

            rangeOffset = Convert.ToInt64(rangeOffset1);
            CurrentRangeOffset = rangeOffset;
            Length = ((double)LengthCounts - rangeOffset - this.KValue) / COUNTS_PER_INCH;
            Length = Math.Round(Length, 4);
            #endregion RANGE
        }

        /// <summary>
        /// Same sequence as the left test path, but the yaw offsets come from LeftYawOffsets.
        /// </summary>
        private void CalculateLeftOffsetValues()
        {
            double yawOffset1 = 0.0;
            double pitchOffset1 = 0.0;
            double rangeOffset1 = 0.0;

            long yawOffset;
            long pitchOffset;
            long rangeOffset;


            #region YAW
            if (Yaw > LeftYawOffsetIntervals[5])
            {
                yawOffset1 = LeftYawOffsets[5];
            }
            else if (Yaw < LeftYawOffsetIntervals[0])
            {
                yawOffset1 = LeftYawOffsets[0];
            }
            else
            {
                for (int j = 0; j < LeftYawOffsetIntervals.Length - 1; j++)
                {
                    if ((LeftYawOffsetIntervals[j] <= Yaw) && (LeftYawOffsetIntervals[j + 1] > Yaw))
                    {
                        yawOffset1 = AdjustOffset(LeftYawOffsetIntervals[j],
                                                  LeftYawOffsetIntervals[j + 1],
                                                  Yaw,
                                                  LeftYawOffsets[j],
                                                  LeftYawOffsets[j + 1]);
                        break;
                    }
                }
            }

            yawOffset = Convert.ToInt64(yawOffset1);
            CurrentYawOffset = yawOffset;
            Yaw = ((double)YawCounts - yawOffset) / COUNTS_PER_DEGREE;
            Yaw = Math.Round(Yaw, 4);
            #endregion YAW
            #region PITCH
            if (Yaw > LeftYawOffsetIntervals[5])
            {
                pitchOffset1 = LeftPitchOffsets[5];
            }
            else if (Yaw < LeftYawOffsetIntervals[0])
            {
                pitchOffset1 = LeftPitchOffsets[0];
            }
            else
            {
                for (int j = 0; j < LeftYawOffsetIntervals.Length - 1; j++)
                {
                    if ((LeftYawOffsetIntervals[j] <= Yaw) && (LeftYawOffsetIntervals[j + 1] > Yaw))
                    {
                        pitchOffset1 = AdjustOffset(LeftYawOffsetIntervals[j],
                                                    LeftYawOffsetIntervals[j + 1],
                                                    Yaw,
                                                    LeftPitchOffsets[j],
                                                    LeftPitchOffsets[j + 1]);
                    }
                }
            }

            pitchOffset = Convert.ToInt64(pitchOffset1);
            CurrentPitchOffset = pitchOffset;
            Pitch = ((double)PitchCounts - pitchOffset ) / COUNTS_PER_DEGREE;
            Pitch = Math.Round(Pitch, 4);
            #endregion PITCH
            #region RANGE
            if (Yaw > LeftYawOffsetIntervals[5])
            {
                rangeOffset1 = LeftRangeOffsets[5];
            }
            else if (Yaw < LeftYawOffsetIntervals[0])
            {
                rangeOffset1 = LeftRangeOffsets[0];
            }
            else
            {
                for (int j = 0; j < LeftYawOffsetIntervals.Length - 1; j++)
                {
                    if ((LeftYawOffsetIntervals[j] <= Yaw) && (LeftYawOffsetIntervals[j + 1] > Yaw))
                    {
                        rangeOffset1 = AdjustOffset(LeftYawOffsetIntervals[j],
                                                    LeftYawOffsetIntervals[j + 1],
                                                    Yaw,
                                                    LeftRangeOffsets[j],
                                                    LeftRangeOffsets[j + 1]);
                    }
                }
            }

            rangeOffset = Convert.ToInt64(rangeOffset1);
            CurrentRangeOffset = rangeOffset;
            Length = ((double)LengthCounts - rangeOffset - this.KValue) / COUNTS_PER_INCH; 
            Length = Math.Round(Length, 4);
            #endregion RANGE
        }

        /// <summary>
        /// Same sequence as the right test path, but the yaw offsets come from RightYawOffsets.
        /// </summary>
        private void CalculateRightOffsetValues()
        {
            double yawOffset1 = 0.0;
            double pitchOffset1 = 0.0;
            double rangeOffset1 = 0.0;

            long yawOffset;
            long pitchOffset;
            long rangeOffset;


            #region YAW
            if (Yaw > RightYawOffsetIntervals[5])
            {
                yawOffset1 = RightYawOffsets[5];
            }
            else if (Yaw < RightYawOffsetIntervals[0])
            {
                yawOffset1 = RightYawOffsets[0];
            }
            else
            {
                for (int j = 0; j < RightYawOffsetIntervals.Length - 1; j++)
                {
                    if ((RightYawOffsetIntervals[j] <= Yaw) && (RightYawOffsetIntervals[j + 1] > Yaw))
                    {
                        yawOffset1 = AdjustOffset(RightYawOffsetIntervals[j],
                                                  RightYawOffsetIntervals[j + 1],
                                                  Yaw,
                                                  RightYawOffsets[j],
                                                  RightYawOffsets[j + 1]);
                    }
                }
            }

            yawOffset = Convert.ToInt64(yawOffset1);
            CurrentYawOffset = yawOffset;
            Yaw = ((double)YawCounts - yawOffset) / COUNTS_PER_DEGREE;
            Yaw = Math.Round(Yaw, 4);
            #endregion YAW
            #region PITCH
            if (Yaw > RightYawOffsetIntervals[5])
            {
                pitchOffset1 = RightPitchOffsets[5];
            }
            else if (Yaw < RightYawOffsetIntervals[0])
            {
                pitchOffset1 = RightPitchOffsets[0];
            }
            else
            {
                for (int j = 0; j < RightYawOffsetIntervals.Length - 1; j++)
                {
                    if ((RightYawOffsetIntervals[j] <= Yaw) && (RightYawOffsetIntervals[j + 1] > Yaw))
                    {
                        pitchOffset1 = AdjustOffset(RightYawOffsetIntervals[j],
                                                    RightYawOffsetIntervals[j + 1],
                                                    Yaw,
                                                    RightPitchOffsets[j],
                                                    RightPitchOffsets[j + 1]);
                    }
                }
            }

            pitchOffset = Convert.ToInt64(pitchOffset1);
            CurrentPitchOffset = pitchOffset;
            Pitch = ((double)PitchCounts - pitchOffset) / COUNTS_PER_DEGREE;
            Pitch = Math.Round(Pitch, 4);
            #endregion PITCH
            #region RANGE
            if (Yaw > RightYawOffsetIntervals[5])
            {
                rangeOffset1 = RightRangeOffsets[5];
            }
            else if (Yaw < RightYawOffsetIntervals[0])
            {
                rangeOffset1 = RightRangeOffsets[0];
            }
            else
            {
                for (int j = 0; j < RightYawOffsetIntervals.Length - 1; j++)
                {
                    if ((RightYawOffsetIntervals[j] <= Yaw) && (RightYawOffsetIntervals[j + 1] > Yaw))
                    {
                        rangeOffset1 = AdjustOffset(RightYawOffsetIntervals[j],
                                                    RightYawOffsetIntervals[j + 1],
                                                    Yaw,
                                                    RightRangeOffsets[j],
                                                    RightRangeOffsets[j + 1]);
                    }
                }
            }

            rangeOffset = Convert.ToInt64(rangeOffset1);
            CurrentRangeOffset = rangeOffset;
            Length = ((double)LengthCounts - rangeOffset - this.KValue) / COUNTS_PER_INCH; 
            Length = Math.Round(Length, 4);
            #endregion RANGE
        }

        /// <summary>
        /// Offset-table path that takes its tables as arguments. It unwraps counts, updates the yaw
        /// direction, brackets each axis by Yaw and negates the resulting Yaw. Any exception turns
        /// measuring off and shows a message.
        /// </summary>
        private void CalculateValues(double[] theYawIntervals, 
                                     long[] theYawOffsets, 
                                     long[] thePitchOffsets, 
                                     long[] theRangeOffsets) 
        {
            // Position is a 24-bit counter (MAX_COUNTS = 2²⁴ − 1). Counts above 16,000,000 are
            // taken as a small negative position that wrapped, so 16777000 becomes −216.
            if (LengthCounts > 16000000)
            {
                LengthCounts = LengthCounts - (MAX_COUNTS + 1);
            }
            if (PitchCounts > 16000000)
            {
                PitchCounts = PitchCounts - (MAX_COUNTS + 1);
            }
            if (YawCounts > 16000000)
            {
                YawCounts = YawCounts - (MAX_COUNTS + 1);
            }
            
           
            #region Check Correction
            // Every third call compares YawCounts with the previous check. A rise of more than 5
            // counts means Counterclockwise and a fall of more than 5 means Clockwise; for
            // example, 100 then 106 gives Counterclockwise. A change within ±5 keeps the previous
            // direction.
            checkCorrectionCount++;
            if(checkCorrectionCount >= 3)
            {
                if(YawCounts > lastYaw + 5)
                {
                    currentYawDirection = YawDirection.Counterclockwise;
                }
                else if(YawCounts < lastYaw - 5)
                {
                    currentYawDirection = YawDirection.Clockwise;
                }
                lastYaw = YawCounts;
                checkCorrectionCount = 0;
            }
            #endregion Check Correction
            double yawOffset1 = 0.0;
            // Records the branch and bracket reached, so the error message shows where the failure
            // happened.
            string logItem = "";

            try
            {
                // Outside the table, the end offset is used and both ends of the reported bracket
                // are set to that end.
                if (Yaw < theYawIntervals[0])
                {
                    logItem = "1";
                    yawOffset1 = theYawOffsets[0];
                    CurrentYawRangeLow = theYawIntervals[0];
                    CurrentYawRangeHigh = theYawIntervals[0];
                    CurrentYawOffsetLow = yawOffset1;
                    CurrentYawOffsetHigh = yawOffset1;
                }
                else if (Yaw > theYawIntervals[theYawIntervals.Length - 1])
                {
                    logItem = "2";
                    yawOffset1 = theYawOffsets[theYawOffsets.Length - 1];
                    CurrentYawRangeLow = theYawIntervals[theYawIntervals.Length - 1];
                    CurrentYawRangeHigh = theYawIntervals[theYawIntervals.Length - 1];
                    CurrentYawOffsetLow = yawOffset1;
                    CurrentYawOffsetHigh = yawOffset1;

                }
                else
                {
                    for (int i = 0; i < theYawIntervals.Length - 1; i++)
                    {
                        logItem = "3-" + i;
                        if ((theYawIntervals[i] <= Yaw) && (theYawIntervals[i + 1] > Yaw))
                        {
                            CurrentYawRangeLow = theYawIntervals[i];
                            CurrentYawRangeHigh = theYawIntervals[i + 1];
                            CurrentYawOffsetLow = theYawOffsets[i];
                            CurrentYawOffsetHigh = theYawOffsets[i + 1];
                            yawOffset1 = AdjustOffset(theYawIntervals[i],
                                                      theYawIntervals[i + 1],
                                                      Yaw,
                                                      theYawOffsets[i],
                                                      theYawOffsets[i + 1]);
                        }
                    }
                }
                long yawOffset = Convert.ToInt64(yawOffset1);
                lastYawOffset = yawOffset;
                CurrentYawOffset = yawOffset;

                Yaw = ((double)YawCounts - yawOffset) / COUNTS_PER_DEGREE;
                // The sign is flipped after conversion, which the other offset-table paths do not
                // do. The pitch and range brackets that follow use this negated Yaw.
                Yaw = Yaw * -1;
                Yaw = Math.Round(Yaw, 4);

                double pitchOffset1 = 0.0;
                if (Yaw < theYawIntervals[0])
                {
                    logItem = "4";
                    pitchOffset1 = thePitchOffsets[0];
                }
                else if (Yaw > theYawIntervals[theYawIntervals.Length - 1])
                {
                    logItem = "5";
                    pitchOffset1 = thePitchOffsets[thePitchOffsets.Length - 1];
                }
                else
                {
                    for (int i = 0; i < theYawIntervals.Length - 1; i++)
                    {
                        logItem = "6-" + i;
                        if ((theYawIntervals[i] <= Yaw) && (theYawIntervals[i + 1] > Yaw))
                        {
                            pitchOffset1 = AdjustOffset(theYawIntervals[i],
                                                        theYawIntervals[i + 1],
                                                        Yaw,
                                                        thePitchOffsets[i],
                                                        thePitchOffsets[i + 1]);
                        }
                    }
                }
                long pitchOffset = Convert.ToInt64(pitchOffset1);
                CurrentPitchOffset = pitchOffset;

                Pitch = ((double)PitchCounts - pitchOffset) / COUNTS_PER_DEGREE;
                Pitch = Math.Round(Pitch, 4);


                double rangeOffset1 = 0.0;
                if (Yaw < theYawIntervals[0])
                {
                    logItem = "7";
                    rangeOffset1 = theRangeOffsets[0];
                }
                else if (Yaw > theYawIntervals[theYawIntervals.Length - 1])
                {
                    logItem = "8";
                    rangeOffset1 = theRangeOffsets[theRangeOffsets.Length - 1];
                }
                else
                {
                    for (int i = 0; i < theYawIntervals.Length - 1; i++)
                    {
                        logItem = "9-" + i;
                        if ((theYawIntervals[i] <= Yaw) && (theYawIntervals[i + 1] > Yaw))
                        {
                            rangeOffset1 = AdjustOffset(theYawIntervals[i],
                                                        theYawIntervals[i + 1],
                                                        Yaw,
                                                        theRangeOffsets[i],
                                                        theRangeOffsets[i + 1]);
                        }
                    }
                }
                long rangeOffset = Convert.ToInt64(rangeOffset1);
                CurrentRangeOffset = rangeOffset;

                Length = ((double)LengthCounts - rangeOffset - this.KValue) / COUNTS_PER_INCH;
                Length = Math.Round(Length, 4);
            }
            catch (Exception exception)
            {
                // From here on, UpdateLocation takes its not-measuring branch.
                this.measuringOn = false;
                MessageBox.Show("Measure error occured: " + logItem + "\n" + exception.Message + "\n" + exception.StackTrace);
            }

        }

        /// <summary>
        /// Method that computes the intersection between two line segments
        /// </summary>
        /// <param name="p0_x">Start point of line segment 1, X coordinate</param>
        /// <param name="p0_y">Start point of line segment 1, Y coordinate</param>
        /// <param name="p1_x">End point of line segment 1, X coordinate</param>
        /// <param name="p1_y">End point of line segment 1, Y coordinate</param>
        /// <param name="p2_x">Start point of line segment 2, X coordinate</param>
        /// <param name="p2_y">Start point of line segment 2, Y coordinate</param>
        /// <param name="p3_x">End point of line segment 2, X coordinate</param>
        /// <param name="p3_y">End point of line segment 2, Y coordinate</param>
        /// <returns>Returns the intersection point if it exists, or a default coordinate otherwise</returns>
        private Coordinate GetIntersection(float p0_x, float p0_y, float p1_x, float p1_y,
            float p2_x, float p2_y, float p3_x, float p3_y)
        {
            Coordinate intersection = new Coordinate();
            float s1_x, s1_y, s2_x, s2_y;
            s1_x = p1_x - p0_x;
            s1_y = p1_y - p0_y;
            s2_x = p3_x - p2_x;
            s2_y = p3_y - p2_y;

            float s, t;
            // Solves p0 + t·s1 = p2 + s·s2 with 2D cross products. For (0,0)–(2,2) and (0,2)–(2,0)
            // the denominator is −8 and s = t = 0.5, giving (1,1). Parallel segments give a zero
            // denominator, so s and t become infinite or NaN, every comparison fails, and a
            // default Coordinate is returned.
            s = (-s1_y * (p0_x - p2_x) + s1_x * (p0_y - p2_y)) / (-s2_x * s1_y + s1_x * s2_y);
            t = ( s2_x * (p0_y - p2_y) - s2_y * (p0_x - p2_x)) / (-s2_x * s1_y + s1_x * s2_y);

            // Endpoints count as intersections, since s and t are accepted anywhere from 0 to 1
            // inclusive.
            if (s >= 0 && s <= 1 && t >= 0 && t <= 1)
            {
                // Collision detected
                intersection.X = p0_x + (t * s1_x);
                intersection.Y = p0_y + (t * s1_y);
            }
            
            return intersection;
        }

        /// <summary>
        /// Pitch is measured from the Z axis and yaw from Y toward X. For example, Length 10 with
        /// Pitch 90 and Yaw 0 gives X 0, Y 10, and Z rounding to 0.
        /// </summary>
        private void CalculateSpatialCoords()
        {
            double pitchRadians = Pitch * (Math.PI / 180.0);
            double yawRadians = Yaw * (Math.PI / 180.0);

            X = this.Length * Math.Sin(pitchRadians) * Math.Sin(yawRadians);
            Y = this.Length * Math.Sin(pitchRadians) * Math.Cos(yawRadians);
            Z = this.Length * Math.Cos(pitchRadians);

            X = Math.Round(X, 4);
            Y = Math.Round(Y, 4);
            Z = Math.Round(Z, 4);
        }

        #endregion METHODS
    }
}
