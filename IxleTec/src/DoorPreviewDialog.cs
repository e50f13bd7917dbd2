/*
 * Shows a fixed-size preview dialog that draws a door outline as a polyline from its measurement
 * points, scaled by five and shifted by fixed offsets. The constructor sizes the window from two
 * specific door points, then each paint pass joins the origin, every door point in order, and the
 * origin again. A separate event-args type carries a drive string with cancel and hook flags.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace IxleTec
{
    using IxleTec.Models;

    public class DoorPreviewDialog : Form
    {
        private const int GRAPHICS_X_OFFSET = 100; //origin of the polygon on screen               
        private const int GRAPHICS_Y_OFFSET = 20;   
        private const double SIZE_MULTIPLIER = 5;   //Multiplier to scale the drawing to fit correctly

        private IxleTec.Models.DoorMeasurements measurePoints;

        private System.ComponentModel.IContainer components = null;
        private Button DoneButton;

        public DoorPreviewDialog(IxleTec.Models.DoorMeasurements measurements)
        {
            InitializeComponent();

            this.measurePoints = measurements;
            // Width comes from the X of door point 6 (index 6, so at least seven points are
            // needed); an X of 80 gives 80*5+200 = 600.
            this.Width = Convert.ToInt32(measurements.GetDoorPoint(6).X * SIZE_MULTIPLIER) + 200;//max width of the polygon
            // A Y of 60 on door point 3 gives 60*5+40+90 = 430.
            this.Height = Convert.ToInt32(measurements.GetDoorPoint(3).Y * SIZE_MULTIPLIER) + (2 * GRAPHICS_Y_OFFSET) + 90;//max height of the polygon
            
            // Set after resizing so the button sits centred, 80 pixels above the new bottom edge.
            DoneButton.Location = new Point(this.Width/2 - DoneButton.Width /2, this.Height -80);
        }

        /// <summary>
        /// How to draw in form
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs paintEvnt)
        {
            Graphics gfx = paintEvnt.Graphics;
            Pen p = new Pen(Color.Black);
            p.Width = 1;

            DrawDoor(gfx, p);

            // The pen is created per paint and released here once drawing ends.
            p.Dispose();
            base.OnPaint(paintEvnt);
        }

        private void DrawDoor(Graphics gfx, Pen pen)
        {
            // Screen y is 20+|Y-80|*5, flipping the drawing: Y=0 maps to 420 and Y=80 maps to 20.
            double yOffset = 80;

            int x1 = GRAPHICS_X_OFFSET,
                y1 = GRAPHICS_Y_OFFSET + Convert.ToInt32(Math.Abs(0 - yOffset) * SIZE_MULTIPLIER);

            // Each pass draws from the previous end to the current point, then makes that point
            // the next start.
            for (int i = 0; i < measurePoints.DoorPointCount; i++)
            {
                MeasurePoint point = measurePoints.GetDoorPoint(i);
                gfx.DrawLine(pen, x1, y1,
                                  GRAPHICS_X_OFFSET + Convert.ToInt32(point.X * SIZE_MULTIPLIER),
                                  GRAPHICS_Y_OFFSET + Convert.ToInt32(Math.Abs(point.Y - yOffset) * SIZE_MULTIPLIER));

                x1 = Convert.ToInt32(point.X * SIZE_MULTIPLIER + GRAPHICS_X_OFFSET);
                y1 = Convert.ToInt32(Math.Abs(point.Y - yOffset) * SIZE_MULTIPLIER + GRAPHICS_Y_OFFSET);
            }
            //origin of door is always 0,0,0 so join last point to origin.
            gfx.DrawLine(pen, x1, y1, GRAPHICS_X_OFFSET, GRAPHICS_Y_OFFSET + Convert.ToInt32(Math.Abs(0 - yOffset) * SIZE_MULTIPLIER));
        }

        #region windows control handling
        private void DoorPreviewDialog_Load(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.DoneButton = new Button();
            this.SuspendLayout();
            // 
            // DoneButton
            // 
            this.DoneButton.DialogResult = DialogResult.OK;
            this.DoneButton.Location = new Point(195, 213);
            this.DoneButton.Name = "DoneButton";
            this.DoneButton.Size = new Size(75, 23);
            this.DoneButton.TabIndex = 0;
            this.DoneButton.Text = "Done";
            this.DoneButton.UseVisualStyleBackColor = true;
            // 
            // DoorPreviewDialog
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(519, 245);
            this.ControlBox = false;
            this.Controls.Add(this.DoneButton);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DoorPreviewDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Preview";
            this.Load += new EventHandler(this.DoorPreviewDialog_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }


    #region Helpers
    /// <summary>
    /// All three fields start as false, empty string and false.
    /// </summary>
    public class DriveDetectorEventArgs : EventArgs
    {
        public bool Cancel;
        public string Drive;
        public bool HookQueryRemove;

        public DriveDetectorEventArgs()
        {
            Cancel = false;
            Drive = "";
            HookQueryRemove = false;
        }
    }
    #endregion
}
