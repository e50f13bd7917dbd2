/*
 * Keeps one door's specification in step with a page of drop-down lists, and draws a preview that
 * is rebuilt whenever swing, bore or hinge count changes. Loading sets isLoading, fills every list
 * from the controller, selects the door's stored values and draws the preview before clearing the
 * flag. While the flag is set, MayChangeMeasuredDoor approves changes without asking. Swing, bore
 * and hinge quantity changes pass through that check; the other lists are written straight to the
 * door or through a controller setter. Each navigation button saves the job through the controller
 * before MainPage opens another page.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using IxleTec.ControlHelpers;
using IxleTec.Models;

namespace IxleTec.UserControls
{
    /// <summary>
    /// The specification page of a single-swing door: swing, bore, hinges, backsets, thickness and
    /// reveals, with a preview of the door's hinge and latch positions. The lists and the checks
    /// come from the controller; each choice is written to the door when it is made.
    /// </summary>
    public partial class SpecifySingleSwingPage : UserControl
    {
        /// <summary>
        /// This entry is added after the controller's floor reveals and stands for the door's
        /// UseMinShorten flag rather than a number, so it is tested before any parsing.
        /// </summary>
        private const string MINIMUM_FLOOR_REVEAL = "Minimum Possible";

        private Job job;
        private Door door;
        private SpecifySingleSwingPageController controller;
        /// <summary>
        /// While true, changes come from this page and not the user, so MayChangeMeasuredDoor
        /// allows them without showing its prompt.
        /// </summary>
        private bool isLoading = false;

        public SpecifySingleSwingPage(Job job, Door door, SpecifySingleSwingPageController controller)
        {
            this.job = job;
            this.door = door;
            this.controller = controller;
            InitializeComponent();
        }

        private void SpecifySingleSwingPage_Load(object sender, EventArgs e)
        {
            isLoading = true;
            // Runs before any door field is read, so values copied from an earlier door appear in
            // the controls.
            controller.CopyValuesFromPreviousDoorIfNeeded();

            DoorNumberLabel.Text = DoorNumberFormatter.Format(job, door);
            CustomerValueLabel.Text = CustomerNameFormatter.Format(job);
            DoorSystemValueLabel.Text = door.System;
            StyleLabel.Text = door.Style;
            NotesTextBox.Text = door.InstallNotes;
            // The button shows only when a door follows this one: with 3 doors, position 1 gives 2
            // < 3 and shows it, while position 2 gives 3 < 3 and hides it.
            NextDoorButton.Visible = controller.GetDoorPosition() + 1 < job.Doors.Count;

            // Entry doors take a hinge backset of 1 to 22, other doors "None" or 1 to 21, as on
            // SubPageSpecifyDoor.
            ArrayList hingeBacksets = new ArrayList();
            if (!controller.IsEntryDoor())
                hingeBacksets.Add("None");
            for (int c = 1; c <= (controller.IsEntryDoor() ? 22 : 21); c++)
                hingeBacksets.Add(c.ToString());

            ComboBoxHelper.PopulateFromArrayList(RoomComboBox, controller.GetRoomTypes());
            ComboBoxHelper.PopulateFromArrayList(SwingComboBox, controller.GetDoorSwings());
            ComboBoxHelper.PopulateFromArrayList(BoreComboBox, controller.GetBores());
            ComboBoxHelper.PopulateFromArrayList(HandleBacksetComboBox, controller.GetHandleBacksets());
            ComboBoxHelper.PopulateFromArrayList(HingeBacksetComboBox, hingeBacksets);
            ComboBoxHelper.PopulateFromArrayList(HingeQuantityComboBox, controller.GetNumHinges());
            ComboBoxHelper.PopulateFromArrayList(HingeSizeComboBox, controller.GetHingeSizes());
            ComboBoxHelper.PopulateFromArrayList(HingeRadiusComboBox, controller.GetHingeRadii());
            ComboBoxHelper.PopulateFromArrayList(ThicknessComboBox, controller.GetDoorThicknesses());
            ComboBoxHelper.PopulateFromArrayList(RevealComboBox, controller.GetRevealTypes());
            ComboBoxHelper.PopulateFromArrayList(FloorRevealComboBox, controller.GetFloorReveals());
            // Appended after populating, so the sentinel is the last item. SelectNumber cannot
            // parse it and skips it.
            FloorRevealComboBox.Items.Add(MINIMUM_FLOOR_REVEAL);
            ComboBoxHelper.PopulateFromArrayList(MirrorSideComboBox, controller.GetMirrorSides());
            MirrorSideLabel.Visible = controller.IsGlassDoor();
            MirrorSideComboBox.Visible = controller.IsGlassDoor();

            RoomComboBox.Text = door.RoomLocation;
            SwingComboBox.SelectedItem = door.Swing;
            BoreComboBox.SelectedItem = door.LocksetBoring;
            // The door holds a double while the list holds text, so the match is made by value:
            // 0.625 selects ".625".
            SelectNumber(HandleBacksetComboBox, door.HandleBackset);
            HingeBacksetComboBox.SelectedItem = door.Backset;
            // The list holds strings, so the stored int must be turned into text to match an item.
            HingeQuantityComboBox.SelectedItem = door.HingesPerDoor.ToString();
            SelectNumber(HingeSizeComboBox, door.HingeSize);
            HingeRadiusComboBox.SelectedItem = door.HingeRadius;
            ThicknessComboBox.SelectedItem = door.Thickness;
            RevealComboBox.SelectedItem = door.Reveal;
            // When UseMinShorten is set it overrides whatever Shorten holds.
            if (door.UseMinShorten)
                FloorRevealComboBox.SelectedItem = MINIMUM_FLOOR_REVEAL;
            else
                SelectNumber(FloorRevealComboBox, door.Shorten);
            MirrorSideComboBox.SelectedItem = door.MirrorSide;

            // Drawn after every selection so the preview shows the loaded values.
            DrawPreviewDoor();
            // Cleared last, because each selection above can raise its SelectedIndexChanged
            // handler, and those calls must not prompt.
            isLoading = false;
        }

        /// <summary>
        /// Selects the item whose text is the number given, so that 0.625 finds ".625".
        /// </summary>
        private static void SelectNumber(ComboBox box, double value)
        {
            // The first item whose parsed value equals the target wins. If no item matches, the
            // current selection is left unchanged.
            foreach (object item in box.Items)
            {
                double number;
                if (double.TryParse(item.ToString(), out number) && number == value)
                {
                    box.SelectedItem = item;
                    return;
                }
            }
        }

        private void DrawPreviewDoor()
        {
            DoorTemplate template = controller.SelectDoorTemplate();
            // The bitmap matches the picture box's current size, so the template is drawn at the
            // size on screen.
            Bitmap area = new Bitmap(DoorPreviewPictureBox.Width, DoorPreviewPictureBox.Height);
            using (Graphics canvas = Graphics.FromImage(area))
            {
                template.DrawDoorTemplate(canvas, false);
            }
            // The old image is disposed only after the new one is assigned, so the picture box
            // never shows a disposed image.
            Image old = DoorPreviewPictureBox.Image;
            DoorPreviewPictureBox.Image = area;
            if (old != null)
                old.Dispose();
        }

        /// <summary>
        /// Swing, bore and hinge count move the measure positions, so on a measured door the
        /// change erases the measure once the user agrees; declining puts the old value back.
        /// </summary>
        private bool MayChangeMeasuredDoor(ComboBox box, object oldValue)
        {
            // An unmeasured door has nothing to erase, and a change made by the page itself must
            // not ask.
            if (!door.IsMeasured || isLoading)
                return true;

            if (MessageBox.Show("Changing this value will erase your measure.  Are you sure?", "Confirm",
                MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The measure is cleared by giving the door a new DoorMeasurements and clearing
                // IsMeasured.
                door.Measurements = new DoorMeasurements();
                door.IsMeasured = false;
                return true;
            }

            // Restoring the old item raises SelectedIndexChanged again. With the flag set, that
            // call sees the door's unchanged value and returns without prompting.
            isLoading = true;
            box.SelectedItem = oldValue;
            isLoading = false;
            return false;
        }

        private void SwingComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The equality test comes first, so picking the current value again, or restoring it
            // above, neither prompts nor redraws.
            if (SwingComboBox.Text == door.Swing || !MayChangeMeasuredDoor(SwingComboBox, door.Swing))
                return;
            door.Swing = SwingComboBox.Text;
            DrawPreviewDoor();
        }

        private void BoreComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (BoreComboBox.Text == door.LocksetBoring || !MayChangeMeasuredDoor(BoreComboBox, door.LocksetBoring))
                return;
            door.LocksetBoring = BoreComboBox.Text;
            DrawPreviewDoor();
        }

        private void HingeQuantityComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Parsed before the comparison because the door stores an int. The old value goes back
            // as a string because the list holds strings.
            int hinges = Convert.ToInt32(HingeQuantityComboBox.Text);
            if (hinges == door.HingesPerDoor || !MayChangeMeasuredDoor(HingeQuantityComboBox, door.HingesPerDoor.ToString()))
                return;
            door.HingesPerDoor = hinges;
            // Called after HingesPerDoor is assigned so the update sees the new count.
            door.UpdateHingeHardware();
            DrawPreviewDoor();
        }

        private void HandleBacksetComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The item text is parsed to the door's double, so ".625" becomes 0.625.
            door.HandleBackset = Convert.ToDouble(HandleBacksetComboBox.Text);
        }

        private void HingeBacksetComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.Backset = HingeBacksetComboBox.Text;
        }

        private void HingeSizeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.HingeSize = Convert.ToDouble(HingeSizeComboBox.Text);
        }

        private void HingeRadiusComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The radius goes through the controller rather than being assigned to the door here.
            controller.SetDoorHingeRadius(HingeRadiusComboBox.Text);
        }

        private void ThicknessComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This reads SelectedItem, not Text, and converts that object to the door's double.
            door.Thickness = Convert.ToDouble(ThicknessComboBox.SelectedItem);
        }

        private void RevealComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.Reveal = RevealComboBox.Text;
        }

        private void FloorRevealComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The sentinel is checked first so its text never reaches the numeric floor reveal
            // setter.
            if (FloorRevealComboBox.Text == MINIMUM_FLOOR_REVEAL)
                controller.SetMinimiumFloorReveal();
            else
                controller.SetDoorFloorReveal(FloorRevealComboBox.Text);
        }

        private void MirrorSideComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.MirrorSide = MirrorSideComboBox.Text;
        }

        private void RoomComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.RoomLocation = RoomComboBox.Text;
        }

        /// <summary>
        /// Notes are stored when focus leaves the box, not on each keystroke.
        /// </summary>
        private void NotesTextBox_Leave(object sender, EventArgs e)
        {
            door.InstallNotes = NotesTextBox.Text;
        }

        private void NotesButton_Click(object sender, EventArgs e)
        {
            NotesDialog d = new NotesDialog(door);
            // The four note fields are copied only on OK. Cancel leaves the door untouched and the
            // job unsaved.
            if (d.ShowDialog() == DialogResult.OK)
            {
                door.Notes = d.NotesTextBox.Text;
                door.ProductionNotes = d.ProductionNotesTextBox.Text;
                door.InstallNotes = d.InstallNotesTextBox.Text;
                door.HardwareNotes = d.HardwareNotesTextBox.Text;
                // The page's box is refreshed because the dialog may have edited the install
                // notes.
                NotesTextBox.Text = door.InstallNotes;
                controller.SaveJob();
            }
            // Disposed on both paths, since ShowDialog does not dispose the form.
            d.Dispose();
        }

        /// <summary>
        /// A door with an option missing stays here with the controller's message; a complete one
        /// is saved and measured with the arm, as SubPageSpecifyDoor does for swing doors.
        /// </summary>
        private void FinishedButton_Click(object sender, EventArgs e)
        {
            if (!controller.IsPanelDataValid())
            {
                MessageBox.Show(controller.GetErrorMessage());
                return;
            }
            // Saved before the measure page opens, so that page works from the stored
            // specification.
            controller.SaveJob();
            MainPage.OpenLegacyDeviceDoorMeasurePage(job, door);
        }

        private void BackButton_Click(object sender, EventArgs e)
        {
            // Saved even though nothing is validated, so going back keeps any partial choices.
            controller.SaveJob();
            MainPage.OpenJobPage(job);
        }

        private void NextDoorButton_Click(object sender, EventArgs e)
        {
            Door nextDoor = controller.GetNextDoor();
            // When the controller has no next door, nothing is saved and the page stays open.
            if (nextDoor != null)
            {
                controller.SaveJob();
                MainPage.OpenSpecifyDoorPage(job, nextDoor);
            }
        }
    }
}
