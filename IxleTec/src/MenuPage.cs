/*
 * Turns each menu button's click into an action. Open Job, Upload Jobs and Calibrate switch pages
 * through MainPage's static methods, while the other buttons open a modal dialog owned by this
 * control.
 */
using System;
using System.Windows.Forms;

namespace IxleTec
{
    /// <summary>
    /// The first page: a button for each thing that no other page leads to.
    /// </summary>
    public partial class MenuPage : UserControl
    {
        public MenuPage()
        {
            // Builds the buttons and wires their Click events to the handlers below. Without this
            // call, no handler runs.
            InitializeComponent();
        }

        private void OpenJobButton_Click(object sender, EventArgs e)
        {
            MainPage.OpenDownloadPage();
        }

        private void UploadButton_Click(object sender, EventArgs e)
        {
            MainPage.OpenUploadPage();
        }

        private void AdjustButton_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog after ShowDialog returns, because a form shown
            // modally is not disposed when it closes.
            using (MeasureAdjustDialog dialog = new MeasureAdjustDialog())
            {
                dialog.ShowDialog(this);
            }
        }

        private void FlipButton_Click(object sender, EventArgs e)
        {
            using (MeasureFlipDialog dialog = new MeasureFlipDialog())
            {
                dialog.ShowDialog(this);
            }
        }

        private void CalibrateButton_Click(object sender, EventArgs e)
        {
            MainPage.OpenCalibrationPage();
        }

        private void AboutButton_Click(object sender, EventArgs e)
        {
            using (AboutBox aboutBox = new AboutBox())
            {
                aboutBox.ShowDialog(this);
            }
        }
    }
}
