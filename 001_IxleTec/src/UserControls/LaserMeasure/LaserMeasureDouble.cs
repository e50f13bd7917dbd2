using System;
using System.IO;
using System.Windows.Forms;

using IxleTec.Models;
using IxleTec.Models.LaserDoorDiagram;
using IxleTec.Models.LeicaDisto;
using IxleTec.Models.LeicaDisto.Csv;
using Leica.Disto.Api;
using Leica.Disto.Api.GeoMath;

namespace IxleTec.UserControls.LaserMeasure
{
    /// <summary>
    /// Measures a double swing door with the Leica Disto, as LaserMeasureSingle does a single
    /// one. The hinges of both leaves are typed, the left jamb's first; a double door has no
    /// strikes.
    /// </summary>
    public partial class LaserMeasureDouble : UserControl
    {
        private const int READINGS_PER_DOOR = 9;

        private LaserMeasureDoubleController controller;
        private Instrument instrument = new Instrument();
        private AbstractDoorDiagram diagram;
        private SensorPoint reference;
        private int readingCount;
        private TextBox[] hingeTextBoxes;

        public LaserMeasureDouble(LaserMeasureDoubleController controller)
        {
            InitializeComponent();
            this.controller = controller;

            CustomerNameLabel.Text = controller.CustomerName;
            DoorNumberLabel.Text = controller.DoorNumber;
            RoomLabel.Text = controller.Room;
            StyleLabel.Text = controller.Style;

            int hingesPerDoor = controller.Door.HingesPerDoor;
            hingeTextBoxes = new TextBox[hingesPerDoor * 2];
            for (int i = 0; i < hingeTextBoxes.Length; i++)
            {
                hingeTextBoxes[i] = AddOffsetRow("Top of jamb to top of " + GetJamb(i).ToLower() + " hinge " + (i % hingesPerDoor + 1));
            }

            StartReadings();
        }

        private TextBox AddOffsetRow(string text)
        {
            int y = 30 + OffsetsGroupBox.Controls.Count / 2 * 34;
            Label label = new Label();
            label.Text = text;
            label.Location = new System.Drawing.Point(15, y + 3);
            label.Size = new System.Drawing.Size(420, 26);
            TextBox textBox = new TextBox();
            textBox.Location = new System.Drawing.Point(440, y);
            textBox.Size = new System.Drawing.Size(100, 26);
            OffsetsGroupBox.Controls.Add(label);
            OffsetsGroupBox.Controls.Add(textBox);
            return textBox;
        }

        private void StartReadings()
        {
            reference = null;
            readingCount = 0;
            diagram = controller.GetDoorDiagram();
            MeasureButton.Enabled = true;
            StepDiagram();
        }

        private void StepDiagram()
        {
            diagram.MoveMarkerToNextMeasureLocation();
            DoorDiagramPainter.Paint(diagram, DiagramPictureBox);
            StatusLabel.Text = "Aim the Disto at point " + (readingCount + 1) + " of " + READINGS_PER_DOOR + " and press Measure.";
        }

        /// <summary>
        /// Puts the typed offsets into the controller's user measures; false, after a message,
        /// when one does not read as an offset.
        /// </summary>
        private bool ReadUserMeasures()
        {
            HardwareUserMeasures userMeasures = controller.UserMeasures;
            try
            {
                userMeasures.ClearHingeUserMeasures();
                for (int i = 0; i < hingeTextBoxes.Length; i++)
                {
                    userMeasures.AddHingeUserMeasure(new HingeUserMeasure(ReadOffset(hingeTextBoxes[i]), controller.Door.HingeSize, GetJamb(i)));
                }
            }
            catch (ArgumentException ex)
            {
                MessageBox.Show(this, ex.Message, "Hardware offsets", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The left leaf's hinges come first, as DoorMeasurements keeps them.
        /// </summary>
        private string GetJamb(int hingeIndex)
        {
            return hingeIndex < controller.Door.HingesPerDoor ? "Left" : "Right";
        }

        private static double ReadOffset(TextBox textBox)
        {
            double offset;
            if (!Double.TryParse(textBox.Text, out offset))
            {
                throw new ArgumentException("Type each hardware offset in inches, e.g. 7.25.");
            }
            return offset;
        }

        private void MeasureButton_Click(object sender, EventArgs e)
        {
            if (!ReadUserMeasures())
            {
                return;
            }
            SensorPoint reading;
            try
            {
                reading = instrument.GetNextMeasurement();
            }
            catch (InvalidDataException ex)
            {
                MessageBox.Show(this, ex.Message, "Disto", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (reading == null)
            {
                MessageBox.Show(this, "The Disto gave no reading.", "Disto", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (reference == null)
            {
                reference = reading;
            }
            controller.MeasurePoint(CoordinatesHelpers.ConvertToPoint3D(reading, reference));
            readingCount++;
            if (controller.IsMeasureComplete)
            {
                CompleteMeasure();
            }
            else
            {
                StepDiagram();
            }
        }

        private void ResetButton_Click(object sender, EventArgs e)
        {
            controller.ResetMeasure();
            StartReadings();
        }

        private void ImportButton_Click(object sender, EventArgs e)
        {
            if (CsvOpenFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                ImportCsv(File.ReadAllText(CsvOpenFileDialog.FileName));
            }
        }

        /// <summary>
        /// Measures the door from the text of a Disto CSV export; a file the importer refuses
        /// gives a message and leaves the door as it was.
        /// </summary>
        internal void ImportCsv(string csv)
        {
            string problem = null;
            try
            {
                LeicaCsvImporter.Import(controller.Door, csv);
            }
            catch (LeicaDoorInvalidException)
            {
                problem = "The export does not hold the number of points this door takes.";
            }
            catch (LeicaPointsMissingException)
            {
                problem = "The export holds no points.";
            }
            catch (Exception ex)
            {
                problem = ex.Message;
            }
            if (problem != null)
            {
                MessageBox.Show(this, problem, "Import CSV", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            CompleteMeasure();
        }

        /// <summary>
        /// The door is measured: the job is saved. Validation follows through DoorRevalidater
        /// once that is in the build.
        /// </summary>
        private void CompleteMeasure()
        {
            controller.Door.IsMeasured = true;
            MainPage.SaveJob(controller.Job);
            MeasureButton.Enabled = false;
            StatusLabel.Text = "The door is measured and the job saved.";
        }
    }
}
