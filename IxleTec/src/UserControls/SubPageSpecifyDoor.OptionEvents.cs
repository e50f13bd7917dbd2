/*
 * Event handlers for the door specification sub-page copy each control's value into the shared
 * `door` object as the user changes it. Handlers whose value changes the drawing (swing, lockset
 * boring, hinge count, jamb paint) store the value first, then call SelectDoorTemplate,
 * UpdateImagePosition and DrawPreviewDoor in that order. The swing handlers for double doors also
 * place the active-door labels through ShowActiveDoor. The two jamb-width text boxes check their
 * value when focus leaves them, and put back the previous width if the text is not a number or is
 * out of range. The notes dialog writes four note fields back to the door and saves the parent
 * job.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxleTec.Persistence;
using System.Data.SqlServerCe;

namespace IxleTec.UserControls
{
    public partial class SubPageSpecifyDoor : System.Windows.Forms.UserControl
    {
        #region Protected Methods

        /// <summary>
        /// Sets ActiveDoorLabel's visibility from `show` and positions the labels from `side`. When
        /// `side` is null, only that visibility changes and ActiveDoor2Label is left as it was.
        /// Left swing is drawn at x=1100 and right swing at x=750, both at y=350.
        /// </summary>
        private void ShowActiveDoor(bool show, string side)
        {
            ActiveDoorLabel.Visible = show;
            if (side != null)
            {
                // A Double Swing door without Tastragal gets both labels, left at 1100 and right
                // at 750, whatever `side` holds. In this branch ActiveDoor2Label is made visible
                // regardless of `show`.
                if (door.System == "Double Swing" && !door.Tastragal)
                {
                    ActiveDoorLabel.Location = new Point(1100, 350);
                    ActiveDoorLabel.Text = "ACTIVE DOOR (Left swing)";
                    ActiveDoor2Label.Visible = true;
                    ActiveDoor2Label.Location = new Point(750, 350);
                    ActiveDoor2Label.Text = "ACTIVE DOOR (Right swing)";
                }
                else
                {
                    // Any side text other than "Left" or "Right" leaves both labels where and as
                    // they were, apart from the visibility set above.
                    if (side == "Left")
                    {
                        ActiveDoor2Label.Visible = false;
                        ActiveDoorLabel.Location = new Point(1100, 350);
                        ActiveDoorLabel.Text = "ACTIVE DOOR (Left swing)";
                    }
                    else if (side == "Right")
                    {
                        ActiveDoor2Label.Visible = false;
                        ActiveDoorLabel.Location = new Point(750, 350);
                        ActiveDoorLabel.Text = "ACTIVE DOOR (Right swing)";
                    }
                }
            }
        }
        #region Double Swing Events
        private void DoubleDoorsSwingComboBox_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // The swing is stored before the refresh calls and ShowActiveDoor, so all of them run
            // with the door already holding the new swing. The swing text is passed on as the
            // `side` argument.
            door.Swing = DoubleDoorsSwingComboBox.Text;
            SelectDoorTemplate();
            UpdateImagePosition();
            DrawPreviewDoor();
            ShowActiveDoor(true, door.Swing);
        }
        private void DoubleDoorsHingeRadiusComboBox_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            door.HingeRadius = DoubleDoorsHingeRadiusComboBox.Text;
        }
        private void DoubleDoorsHingeSizeComboBox_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            door.HingeSize = Convert.ToDouble(DoubleDoorsHingeSizeComboBox.Text);
        }
        private void DoubleDoorsHingeBacksetComboBox_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            door.Backset = DoubleDoorsHingeBacksetComboBox.Text;
        }
        private void DoubleDoorsHandleOptionsComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the handle option on a measured door discards its measurements, unless the
            // page is loading. While isLoading is true, the measurements are kept and only the
            // boring and preview change.
            if (door.IsMeasured && !isLoading)
            {
                door.LocksetBoring = DoubleDoorsHandleOptionsComboBox.Text;
                SelectDoorTemplate();
                UpdateImagePosition();
                DrawPreviewDoor();
                // The door gets a fresh DoorMeasurements object and is flagged unmeasured, so it
                // has to be measured again for the new handle option.
                door.Measurements = new Models.DoorMeasurements();
                door.IsMeasured = false;
            }
            else
            {
                door.LocksetBoring = DoubleDoorsHandleOptionsComboBox.Text;
                SelectDoorTemplate();
                UpdateImagePosition();
                DrawPreviewDoor();
            }
        }
        private void DoubleDoorsHandleBacksetComboBox_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            door.HandleBackset = Convert.ToDouble(DoubleDoorsHandleBacksetComboBox.Text);
        }
        private void RoomComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.RoomLocation = RoomComboBox.Text;
        }
        protected void NotesTextBox_Leave(object sender, EventArgs e)
        {
            // InstallNotes is also written by NotesButton_Click from the dialog, so whichever of
            // the two runs last sets the value.
            door.InstallNotes = NotesTextBox.Text;
        }
        private void FinishedButton_MouseEnter(object sender, System.EventArgs e)
        {
            // Hover image for the finished button; MouseLeave below puts back the normal image.
            FinishedButton.Image = global::IxleTec.Properties.Resources.measure_over;
        }

        private void FinishedButton_MouseLeave(object sender, System.EventArgs e)
        {
            FinishedButton.Image = global::IxleTec.Properties.Resources.measure;
        }
        #endregion
        #region Pocket Events
        private void PocketThicknessComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.Thickness = Convert.ToDouble(PocketThicknessComboBox.Text);
        }
        private void PocketFloorRevealComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "Minimum Possible" sets UseMinShorten with a Shorten of 0. Any other entry is read
            // as a number and clears UseMinShorten, so "0.5" gives Shorten 0.5.
            if (PocketFloorRevealComboBox.Text == "Minimum Possible")
            {
                door.UseMinShorten = true;
                door.Shorten = 0;
            }
            else
            {
                door.UseMinShorten = false;
                door.Shorten = Convert.ToDouble(PocketFloorRevealComboBox.Text);
            }
        }
        private void PocketMirrorSideComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reads SelectedItem rather than Text. If no item is selected, SelectedItem is null
            // and the ToString call throws NullReferenceException. The same applies to the three
            // SelectedItem handlers below.
            door.MirrorSide = PocketMirrorSideComboBox.SelectedItem.ToString();
        }
        private void DoubleDoorsMirrorSideComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.MirrorSide = DoubleDoorsMirrorSideComboBox.SelectedItem.ToString();
        }
        private void PocketLatchComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The pocket latch, bypass bores and PocketBoreTypeCombo all write the same
            // LocksetBoring field. Unlike the swing-door lockset handlers, none of them redraws
            // the preview.
            door.LocksetBoring = PocketLatchComboBox.SelectedItem.ToString();
        }
        private void BypassBoresComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.LocksetBoring = BypassBoresComboBox.SelectedItem.ToString();
        }
        #endregion
        #region Single Prehung Combos
        private void SinglePrehungThicknessComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.Thickness = Convert.ToDouble(SinglePrehungThicknessComboBox.Text);
        }
        private void SinglePrehungSwingComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Single prehung swing redraws the preview but does not call ShowActiveDoor, unlike
            // the double-door swing handlers.
            door.Swing = SinglePrehungSwingComboBox.Text;
            SelectDoorTemplate();
            UpdateImagePosition();
            DrawPreviewDoor();
        }
        private void SinglePrehungDoorStopComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.PrehungStopType = SinglePrehungDoorStopComboBox.Text;
        }
        private void SinglePrehungHingeQuantityComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // UpdateHingeHardware runs after the new count is stored and before the preview is
            // redrawn. The same order is used in the double and exterior hinge-quantity handlers.
            door.HingesPerDoor = Convert.ToInt32(SinglePrehungHingeQuantityComboBox.Text);
            door.UpdateHingeHardware();
            SelectDoorTemplate();
            UpdateImagePosition();
            DrawPreviewDoor();
        }
        private void SinglePrehungHingeRadiusComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.HingeRadius = SinglePrehungHingeRadiusComboBox.Text;
        }
        private void SinglePrehungHingeSizeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.HingeSize = Convert.ToDouble(SinglePrehungHingeSizeComboBox.Text);
        }
        private void SinglePrehungLocksetOptionsComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.LocksetBoring = SinglePrehungLocksetOptionsComboBox.Text;
            SelectDoorTemplate();
            UpdateImagePosition();
            DrawPreviewDoor();
        }
        private void SinglePrehungMirrorSideComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.MirrorSide = SinglePrehungMirrorSideComboBox.Text;
        }
        #endregion
        #region Double Prehung Combos
        private void DoublePrehungThicknessComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.Thickness = Convert.ToDouble(DoublePrehungThicknessComboBox.Text);
        }
        private void DoublePrehungDoorStopComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.PrehungStopType = DoublePrehungDoorStopComboBox.Text;
        }
        private void DoublePrehungSwingComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.Swing = DoublePrehungSwingComboBox.Text;
            SelectDoorTemplate();
            UpdateImagePosition();
            DrawPreviewDoor();
            // The new swing text decides whether ActiveDoorLabel sits on the left or the right, as
            // in the double-swing handler.
            ShowActiveDoor(true, door.Swing);
        }
        private void DoublePrehungHingeQuantityComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.HingesPerDoor = Convert.ToInt32(DoublePrehungHingeQuantityComboBox.Text);
            door.UpdateHingeHardware();
            SelectDoorTemplate();
            UpdateImagePosition();
            DrawPreviewDoor();
        }
        private void DoublePrehungHingeRadiusComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.HingeRadius = DoublePrehungHingeRadiusComboBox.Text;
        }
        private void DoublePrehungHingeSizeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.HingeSize = Convert.ToDouble(DoublePrehungHingeSizeComboBox.Text);
        }
        private void DoublePrehungLocksetComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.LocksetBoring = DoublePrehungLocksetComboBox.Text;
            SelectDoorTemplate();
            UpdateImagePosition();
            DrawPreviewDoor();
        }
        private void DoublePrehungMirrorSideComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.MirrorSide = DoublePrehungMirrorSideComboBox.Text;
        }
        private void DoublePrehungAstragalCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Tastragal picks the branch in ShowActiveDoor. This handler does not call
            // ShowActiveDoor, so the labels change only on the next swing selection.
            door.Tastragal = DoublePrehungAstragalCheckBox.Checked;
        }
        private void DoublePrehungMortiseBoltsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            door.FlushBolt = DoublePrehungMortiseBoltsCheckBox.Checked;
        }
        #endregion
        #region Jamb type combos
        private void SinglePrehungJambTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.PrehungJambFamily = SinglePrehungJambTypeComboBox.Text;
        }
        private void DoublePrehungJambTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.PrehungJambFamily = DoublePrehungJambTypeComboBox.Text;
        }
        #endregion
        #region Jamb Width Textboxes
        private void DoublePrehungBallcatchesCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            door.BallCatches = DoublePrehungBallcatchesCheckBox.Checked;
        }
        /// <summary>
        /// Checks the single prehung jamb width when focus leaves the box. `backup` holds the width
        /// from before the edit. Empty or non-numeric text rewrites the box with the current width.
        /// A number is stored first and then range-checked against 4.5625 to dMax, both inclusive;
        /// a value outside that range restores `backup` and rewrites the box.
        /// </summary>
        private void SinglePrehungJambWidthTextBox_Leave(object sender, EventArgs e)
        {
            double d = 0;
            double backup = door.PrehungJambWidth;
            if ((SinglePrehungJambWidthTextBox.Text.Length > 0) && double.TryParse(SinglePrehungJambWidthTextBox.Text, out d) )
            {
                door.PrehungJambWidth = Convert.ToDouble(SinglePrehungJambWidthTextBox.Text);

                double dMax = 8.75;
                // Any Core text containing "Fire" lowers the upper limit. For example, 7 is
                // accepted for a standard core (7 ≤ 8.75) but rejected for a fire core (7 >
                // 6.5625), and the box reverts to the old width.
                if (door.Core.Contains("Fire"))
                {
                    dMax = 6.5625;
                }

                if (door.PrehungJambWidth < 4.5625 || door.PrehungJambWidth > dMax)
                {
                    door.PrehungJambWidth = backup;
                    SinglePrehungJambWidthTextBox.Text = door.PrehungJambWidth.ToString();
                }
            }
            else
            {
                SinglePrehungJambWidthTextBox.Text = door.PrehungJambWidth.ToString();
            }
        }
        /// <summary>
        /// Works the same way as the single jamb-width check, with fixed inclusive limits of 4.0 to
        /// 12.0 and no core-based limit. For example, 12.5 is rejected and 4.0 is kept.
        /// </summary>
        private void DoublePrehungJambWidthTextBox_Leave(object sender, EventArgs e)
        {
            double d = 0;
            double backup = door.PrehungJambWidth;
            if ((DoublePrehungJambWidthTextBox.Text.Length > 0) && double.TryParse(DoublePrehungJambWidthTextBox.Text, out d))
            {
                door.PrehungJambWidth = Convert.ToDouble(DoublePrehungJambWidthTextBox.Text);

                if (door.PrehungJambWidth < 4.0 || door.PrehungJambWidth > 12.0)
                {
                    door.PrehungJambWidth = backup;
                    DoublePrehungJambWidthTextBox.Text = door.PrehungJambWidth.ToString();
                }
            }
            else
            {
                DoublePrehungJambWidthTextBox.Text = door.PrehungJambWidth.ToString();
            }
        }
        #endregion
        private void NotesButton_Click(object sender, EventArgs e)
        {
            // The four note fields are read from the dialog inside the using block, because the
            // dialog is disposed when the block ends.
            using (NotesDialog d = new NotesDialog(door))
            {
                if ( d.ShowDialog() == DialogResult.OK)
                {
                    // Only OK copies the notes back and saves; any other result leaves the door
                    // unchanged and writes nothing. The job is saved with `false` as the second
                    // argument.
                    door.Notes = d.NotesTextBox.Text;
                    door.ProductionNotes = d.ProductionNotesTextBox.Text;
                    door.InstallNotes = d.InstallNotesTextBox.Text;
                    door.HardwareNotes = d.HardwareNotesTextBox.Text;
                    Persistence.FileSystem.SaveJobToJambscan(door.ParentJob, false);
                }
            }
        }
        #endregion
        #region Single Exterior Prehung Events
        #region Combos
        private void SingleExtPrehungSwingComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.Swing = SingleExtPrehungSwingComboBox.Text;
            SelectDoorTemplate();
            UpdateImagePosition();
            DrawPreviewDoor();
        }
        private void SingleExtPrehungThicknessComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.Thickness = Convert.ToDouble(SingleExtPrehungThicknessComboBox.Text);
        }
        private void SingleExtPrehungHingeQuantityComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.HingesPerDoor = Convert.ToInt32(SingleExtPrehungHingeQuantityComboBox.Text);
            door.UpdateHingeHardware();
            SelectDoorTemplate();
            UpdateImagePosition();
            DrawPreviewDoor();
        }
        private void SingleExtPrehungHingeRadiusComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.HingeRadius = SingleExtPrehungHingeRadiusComboBox.Text;
        }
        private void SingleExtPrehungHingeSizeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unlike the other hinge-size handlers, the exterior prehung one also calls
            // UpdateHingeHardware, but it does not redraw the preview.
            door.HingeSize = Convert.ToDouble(SingleExtPrehungHingeSizeComboBox.Text);
            door.UpdateHingeHardware();
        }
        private void SingleExtPrehungHandleOptionsComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.LocksetBoring = SingleExtPrehungHandleOptionsComboBox.Text;
            SelectDoorTemplate();
            UpdateImagePosition();
            DrawPreviewDoor();
        }
        private void SingleExtPrehungJambWidthComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The jamb width for exterior prehung doors comes from a combo and is stored without
            // the range checks used by the text boxes.
            door.PrehungJambWidth = Convert.ToDouble(SingleExtPrehungJambWidthComboBox.Text);
        }
        private void SingleExtPrehungJambTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.PrehungJambFamily =  SingleExtPrehungJambTypeComboBox.Text;
        }
        private void SingleExtPrehungSwingDirectionComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            door.EntryGlassSwingDirection = SingleExtPrehungSwingDirectionComboBox.Text;
        }
        #endregion
        #endregion
        private void SglPrePaintJambCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // When checked, the second paint is set to the name "Jamb Paint" and its ID is looked
            // up from the DataLayer singleton. When unchecked, both fields are cleared to "" and
            // 0. The preview is redrawn either way.
            if (SglPrePaintJambCheckBox.Checked == true)
            {
                door.SecondPaint = "Jamb Paint";
                DataLayer dl = DataLayer.GetInstance();
                door.SecondPaintID = dl.GetPaintIdFromName(door.SecondPaint);
            }
            else
            {
                door.SecondPaint = "";
                door.SecondPaintID = 0;
            }
            SelectDoorTemplate();
            UpdateImagePosition();
            DrawPreviewDoor();
        }
        private void DblPrePaintJambCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // This is the double prehung counterpart of the single jamb-paint checkbox, with the
            // same field values and the same refresh.
            if (DblPrePaintJambCheckBox.Checked == true)
            {
                door.SecondPaint = "Jamb Paint";
                DataLayer dl = DataLayer.GetInstance();
                door.SecondPaintID = dl.GetPaintIdFromName(door.SecondPaint);
            }
            else
            {
                door.SecondPaint = "";
                door.SecondPaintID = 0;
            }
            SelectDoorTemplate();
            UpdateImagePosition();
            DrawPreviewDoor();
        }
        private void SinglePrehungOpenDirectionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.PrehungOpenDirection = SinglePrehungOpenDirectionComboBox.Text;
        }
        private void SinglePrehungSillFinishComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.SillFinish = SinglePrehungSillFinishComboBox.Text;
        }
        private void SinglePrehungWeatherStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.WeatherStripping = SinglePrehungWeatherStripComboBox.Text;
        }
        private void DoublePrehungOpenDirectionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.PrehungOpenDirection = DoublePrehungOpenDirectionComboBox.Text;
        }
        private void DoublePrehungWeatherStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.WeatherStripping = DoublePrehungWeatherStripComboBox.Text;
        }
        private void DoublePrehungSillFinishComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.SillFinish = DoublePrehungSillFinishComboBox.Text;
        }

        private void ValidateButton_Click(object sender, EventArgs e)
        {
            // Hands the door and this page to DoorRevalidater.Revalidate.
            IxleTec.Models.DoorRevalidater.Revalidate(door, this);
        }
        private void PocketBoreTypeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.LocksetBoring = PocketBoreTypeCombo.Text;
        }

        /// <summary>
        /// Disposes the designer's components container only when `disposing` is true and the
        /// container exists, then lets the base UserControl release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
