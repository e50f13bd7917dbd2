using System;
using System.Collections;
using System.IO.Ports;
using System.Windows.Forms;

using IxleTec.Models;

namespace IxleTec
{
    /// <summary>
    /// Measuring a door with the encoder arm. The door's template shows the point to measure
    /// next; the yellow hardware button stores the arm's X, Y, Z there and moves on, the red one
    /// steps back one point. After the template's last point the points are corrected for the arm
    /// and the door is validated, which opens the next page.
    /// </summary>
    public partial class SubPageMeasureDoor : UserControl
    {
        private PhidgetsInterop device;
        private Door door;
        private DoorTemplate template;

        /// <summary>
        /// Opening the page starts the door's points over.
        /// </summary>
        public SubPageMeasureDoor(PhidgetsInterop device, Job job, Door door)
        {
            InitializeComponent();
            this.device = device;
            this.door = door;

            door.Measurements = new DoorMeasurements();
            door.IsMeasured = false;
            template = new DoorTemplate(door);
            template.SelectDoorTemplate();
            template.HighlightMeasureLocation();

            CustomerLabel.Text = CustomerNameFormatter.Format(job);
            DoorNumberLabel.Text = "Door " + DoorNumberFormatter.Format(job, door);
            RoomLabel.Text = RoomFormatter.Format(door);
            StyleLabel.Text = StyleFormatter.Format(door);
            UpdateLabels();
        }

        private void SubPageMeasureDoor_Load(object sender, EventArgs e)
        {
            MainPage.GetInstance().YellowButtonClicked += HandleYellowButtonClickedEvent;
            MainPage.GetInstance().RedButtonClicked += HandleRedButtonClickedEvent;
            MainPage.GetInstance().DeviceIndexed += HandleDeviceIndexed;
        }

        /// <summary>
        /// Stores the arm's position as the highlighted point and highlights the next one. Before
        /// the arm has found its index marks its position means nothing, so the press is ignored.
        /// </summary>
        private void HandleYellowButtonClickedEvent(object sender, SerialDataReceivedEventArgs e)
        {
            if (!device.IndexesFound)
            {
                return;
            }

            CurrentPoints().Add(new MeasurePoint(device.X, device.Y, device.Z));
            if (template.HighlightNextMeasureLocation())
            {
                // The last point is in: the buttons no longer change the measure while the
                // outline or the validation's messages show.
                MainPage.GetInstance().YellowButtonClicked -= HandleYellowButtonClickedEvent;
                MainPage.GetInstance().RedButtonClicked -= HandleRedButtonClickedEvent;
                // A new measure is valid until the validation finds otherwise.
                door.IsMeasureValid = true;
                door.Measurements.CorrectMeasurePoints(device.SerialNumber);
                DoorRevalidater.Revalidate(door, this);
                return;
            }
            UpdateLabels();
        }

        /// <summary>
        /// Highlights the point before and drops what was stored there, so it is measured again.
        /// </summary>
        private void HandleRedButtonClickedEvent(object sender, SerialDataReceivedEventArgs e)
        {
            template.HighlightPreviousMeasureLocation();
            ArrayList points = CurrentPoints();
            if (points.Count >= template.CurrentPosition)
            {
                points.RemoveAt(points.Count - 1);
            }
            UpdateLabels();
        }

        private void HandleDeviceIndexed(object sender, EventArgs e)
        {
            UpdateLabels();
        }

        /// <summary>
        /// The door's list of points of the kind the template highlights.
        /// </summary>
        private ArrayList CurrentPoints()
        {
            if (template.CurrentType == MeasureType.Hinge)
            {
                return door.Measurements.HingePoints;
            }
            if (template.CurrentType == MeasureType.Latch)
            {
                return door.Measurements.StrikePoints;
            }
            return door.Measurements.DoorPoints;
        }

        private void UpdateLabels()
        {
            int count = template.DoorMeasurePositions.Count;
            if (template.CurrentType == MeasureType.Hinge)
            {
                count = template.HingeMeasurePositions.Count;
            }
            else if (template.CurrentType == MeasureType.Latch)
            {
                count = template.LatchMeasurePositions.Count;
            }
            PointLabel.Text = template.CurrentType + " point " + template.CurrentPosition + " of " + count;

            if (device.IndexesFound)
            {
                InstructionLabel.Text = "Hold the arm on the highlighted point and press yellow. Red steps back one point.";
            }
            else
            {
                InstructionLabel.Text = "Move the arm through its index marks.";
            }
            DoorPanel.Invalidate();
        }

        private void DoorPanel_Paint(object sender, PaintEventArgs e)
        {
            template.DrawDoorTemplate(e.Graphics, false);
        }
    }
}
