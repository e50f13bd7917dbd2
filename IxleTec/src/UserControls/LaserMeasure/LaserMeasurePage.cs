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
    /// What the single and double swing laser pages share. The measurer types the hardware
    /// offsets and takes the nine readings the diagram points at; the first reading is also the
    /// reference the others are measured from. A Disto CSV export can be imported instead.
    /// </summary>
    public abstract partial class LaserMeasurePage : UserControl
    {
        private const int READINGS_PER_DOOR = 9;

        private Instrument instrument = new Instrument();
        private AbstractDoorDiagram diagram;
        private SensorPoint reference;
        private int readingCount;

        protected LaserMeasurePage(string customerName, string doorNumber, string room, string style)
        {
            InitializeComponent();
            CustomerNameLabel.Text = customerName;
            DoorNumberLabel.Text = doorNumber;
            RoomLabel.Text = room;
            StyleLabel.Text = style;
        }

        protected abstract Door Door { get; }

        protected abstract bool IsMeasureComplete { get; }

        protected abstract AbstractDoorDiagram GetDoorDiagram();

        protected abstract void MeasurePoint(Point3D point);

        protected abstract void ResetMeasure();

        /// <summary>
        /// Puts the typed offsets into the controller's user measures; an ArgumentException when
        /// one does not read as an offset.
        /// </summary>
        protected abstract void ReadOffsets();

        protected TextBox AddOffsetRow(string text)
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

        protected void StartReadings()
        {
            reference = null;
            readingCount = 0;
            diagram = GetDoorDiagram();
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
        /// False, after a message, when a typed offset does not read as one.
        /// </summary>
        private bool ReadUserMeasures()
        {
            try
            {
                ReadOffsets();
            }
            catch (ArgumentException ex)
            {
                MessageBox.Show(this, ex.Message, "Hardware offsets", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        protected static double ReadOffset(TextBox textBox)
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
            MeasurePoint(CoordinatesHelpers.ConvertToPoint3D(reading, reference));
            readingCount++;
            if (IsMeasureComplete)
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
            ResetMeasure();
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
                LeicaCsvImporter.Import(Door, csv);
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
        /// The door is measured: DoorRevalidater validates it as after the arm's page, saves the
        /// job and opens the results, or this page again for a remeasure.
        /// </summary>
        private void CompleteMeasure()
        {
            MeasureButton.Enabled = false;
            StatusLabel.Text = "The door is measured.";
            Door.IsMeasured = true;
            // A new measure is valid until the validation finds otherwise.
            Door.IsMeasureValid = true;
            DoorRevalidater.Revalidate(Door, this);
        }
    }
}
