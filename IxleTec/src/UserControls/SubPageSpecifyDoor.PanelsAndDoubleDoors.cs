/*
 * Sets up and reads the door options panel that suits the door's system: single prehung, pocket,
 * barn door, double swing, and bifold or bypass closet doors. Each Initialize method places one
 * options panel at a shared location and hides the others. It then fills that panel's dropdowns
 * from list files, fixed lists or a thickness lookup keyed on a height bucket, and selects the
 * values already stored on the door. ValidatePanelData picks a validator by which panel is
 * visible, and OpenMeasurePage routes to a measure page by system. Change handlers copy control
 * values back onto the door; some redraw the preview through SelectDoorTemplate,
 * UpdateImagePosition and DrawPreviewDoor in that order, and some ask before wiping an existing
 * measurement, with the isLoading flag skipping that prompt during changes made in code.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IxleTec.Models;
using IxleTec.Persistence;
using IxleTec.Properties;

namespace IxleTec.UserControls
{
    public partial class SubPageSpecifyDoor : UserControl
    {

        private void InitializeSinglePrehungPanel()
        {
            // Only one options panel should stay visible, because ValidatePanelData tests
            // visibility in a fixed order and the first visible panel decides which validator
            // runs.
            DoubleSwingOptionsPanel.Visible = false;
            PocketOptionsPanel.Visible = false;
            // Every options panel is moved to this same point, so hiding the others is what keeps
            // them from overlapping.
            SinglePrehungOptionsPanel.Location = new Point(325, 170);
            SinglePrehungOptionsPanel.Visible = true;
            BypassOptionsPanel.Visible = false;
            DoublePrehungOptionsPanel.Visible = false;
            SingleExteriorPrehungOptionsPanel.Visible = false;

            // Original Door Popoulation

            PopulateComboBox(RoomComboBox, ROOM_FILE);
            // Hinge radius and mirror side lists come from their own helpers rather than from a
            // list file.
            PopulateHingeRadiusComboBox(SinglePrehungHingeRadiusComboBox);
            PopulateComboBox(SinglePrehungHingeSizeComboBox, HINGE_SIZE_FILE);
            PopulateComboBox(SinglePrehungHingeQuantityComboBox, HINGES_FILE);
            PopulateComboBox(SinglePrehungLocksetOptionsComboBox, HANDLE_OPTIONS_FILE);
            PopulateComboBox(SinglePrehungSwingComboBox, SWING_FILE);

            // **** ADDITIONAL PREHUNG POPOULATION *** 

            // Weather Strip
            ArrayList weatherStripItems = new ArrayList();
            // The strings added to these fixed lists are the exact values that
            // door.WeatherStripping, door.SillFinish and door.PrehungOpenDirection are matched
            // against when the selections are restored below.
            weatherStripItems.Add("None");
            weatherStripItems.Add("White");
            weatherStripItems.Add("Bronze");

            PopulateComboBoxFromArrayList(SinglePrehungWeatherStripComboBox, weatherStripItems);

            // Sill Finish
            ArrayList sillFinishItems = new ArrayList();
            sillFinishItems.Add("None");
            sillFinishItems.Add("Bronze");
            sillFinishItems.Add("Milled");

            PopulateComboBoxFromArrayList(SinglePrehungSillFinishComboBox, sillFinishItems);

            // Open Direction
            ArrayList openDirectionItems = new ArrayList();
            openDirectionItems.Add("In");
            openDirectionItems.Add("Out");

            PopulateComboBoxFromArrayList(SinglePrehungOpenDirectionComboBox, openDirectionItems);

            // Mirror Side
            PopulateMirrorSideComboBox(SinglePrehungMirrorSideComboBox, SinglePrehungMirrorSideLabel);

            // Door Stop
            SinglePrehungDoorStopComboBox.Items.Clear();
            // The items were cleared first, so calling this method again doesn't stack duplicate
            // entries.
            SinglePrehungDoorStopComboBox.Items.Add("Colonial");
            SinglePrehungDoorStopComboBox.Items.Add("Bull Nose");

            // Jamb Finish
            SinglePrehungJambTypeComboBox.Items.Clear();
            SinglePrehungJambTypeComboBox.Items.Add("Primed");
            SinglePrehungJambTypeComboBox.Items.Add("Pine");

            //checks if Wood core Prehung... if so wood jamb options are populated
            if (door.Family.Contains("Wood"))
            {
                // Wood-core families get four more jamb species on top of Primed and Pine. A
                // stored PrehungJambFamily such as "Oak" on a non-wood door finds no matching item
                // below.
                SinglePrehungJambTypeComboBox.Items.Add("Maple");
                SinglePrehungJambTypeComboBox.Items.Add("Alder");
                SinglePrehungJambTypeComboBox.Items.Add("Oak");
                SinglePrehungJambTypeComboBox.Items.Add("Hemlock");
            }

            // Thickness
            double heightBucket = 80;

            // Buckets the slab length for the thickness lookup: 80 or less stays 80, above 80 and
            // under 85 becomes 84 (82 → 84, 84.9 → 84), and 85 or more becomes 96. The same
            // bucketing is repeated in each Initialize method.
            if (door.SlabLength > 80 && door.SlabLength < 85)
            {
                heightBucket = 84;
            }
            else if (door.SlabLength >= 85)
            {
                heightBucket = 96;
            }

            // The available thicknesses depend on core, style and bucket, so two doors with the
            // same system can get different lists.
            ArrayList thicknesses = DataLayer.GetInstance().GetDoorThicknesses(door.CoreID, door.StyleID,
                heightBucket);

            PopulateComboBoxFromArrayList(SinglePrehungThicknessComboBox, thicknesses);

            // **************************** Set Initial Values ********************************
            if (door.Thickness > 0)
            {
                // SelectedItem only takes when the text equals a list item, so the thickness is
                // written with ".###" (1.375 gives "1.375"). The selection works only if the
                // lookup returns its values in that same form.
                SinglePrehungThicknessComboBox.SelectedItem = door.Thickness.ToString(".###");
            }

            // A mirror side of "None" is skipped, so the dropdown keeps whatever state its helper
            // left.
            if (door.MirrorSide != null && door.MirrorSide != "None")
            {
                SinglePrehungMirrorSideComboBox.SelectedItem = door.MirrorSide;
            }

            // Each null or zero test below skips the selection, so a field the door hasn't set yet
            // stays unselected instead of getting a placeholder.
            if (door.Swing != null)
            {
                SinglePrehungSwingComboBox.SelectedItem = door.Swing;
            }

            if (door.LocksetBoring != null)
            {
                SinglePrehungLocksetOptionsComboBox.SelectedItem = door.LocksetBoring;
            }

            // Unlike the dropdowns, the jamb width text is always written, even when the stored
            // width is zero.
            SinglePrehungJambWidthTextBox.Text = door.PrehungJambWidth.ToString();

            if (door.PrehungJambFamily != null)
            {
                SinglePrehungJambTypeComboBox.SelectedItem = door.PrehungJambFamily;
            }

            if (door.PrehungStopType != null)
            {
                SinglePrehungDoorStopComboBox.SelectedItem = door.PrehungStopType;
            }

            if (door.HingeSize > 0)
            {
                // Hinge size and count are matched with plain ToString here, so 4.5 becomes "4.5"
                // and 3 becomes "3".
                SinglePrehungHingeSizeComboBox.SelectedItem = door.HingeSize.ToString();
            }

            if (door.HingeRadius != null)
            {
                SinglePrehungHingeRadiusComboBox.SelectedItem = door.HingeRadius;
            }

            if (door.HingesPerDoor > 0)
            {
                SinglePrehungHingeQuantityComboBox.SelectedItem = door.HingesPerDoor.ToString();
            }

            if (door.SecondPaint == null)
            {
                SglPrePaintJambCheckBox.Checked = false;
            }
            else
            {
                // The box is checked only when SecondPaint contains "Jamb Paint"; any other
                // second-paint text leaves it unchecked.
                SglPrePaintJambCheckBox.Checked = door.SecondPaint.Contains("Jamb Paint");
            }

            if (door.PrehungOpenDirection != null)
            {
                SinglePrehungOpenDirectionComboBox.SelectedItem = door.PrehungOpenDirection;
            }

            if (door.SillFinish != null)
            {
                SinglePrehungSillFinishComboBox.SelectedItem = door.SillFinish;
            }

            if (door.WeatherStripping != null)
            {
                SinglePrehungWeatherStripComboBox.SelectedItem = door.WeatherStripping;
            }
        }

        /* InitializeBarnDoorPocketPanel
               An extension of the purpose/use from InitiailizePocketPanel. Barn doors utilize much of this functionality,
               but display and prepopulate panel choices differently.
            
        */
        private void InitializeBarnDoorPocketPanel()
        {
            // Barn doors reuse the pocket panel, but show the bore type dropdown in place of the
            // latch dropdown.
            DoubleSwingOptionsPanel.Visible = false;

            PocketOptionsPanel.Location = new Point(325, 170);
            PocketOptionsPanel.Visible = true;
            BypassOptionsPanel.Visible = false;
            SinglePrehungOptionsPanel.Visible = false;
            DoublePrehungOptionsPanel.Visible = false;

            PocketBoreTypeCombo.Visible = true;
            PocketBoreTypeLabel.Visible = true;

            // Only the floor reveal list is reloaded here. Thickness comes from the lookup below,
            // and the mirror side dropdown is selected without being refilled.
            PopulateComboBox(PocketFloorRevealComboBox, SHORTEN_FILE);

            // With the latch hidden, the bore type dropdown is where LocksetBoring shows for barn
            // doors.
            PocketLatchComboBox.Hide();
            PocketLatchLabel.Hide();

            double heightBucket = 80;
            if (door.SlabLength > 80 && door.SlabLength < 85)
            {
                heightBucket = 84;
            }
            else if (door.SlabLength >= 85)
            {
                heightBucket = 96;
            }


            // Uses the same height bucket and lookup as the other panels, so a barn door gets the
            // same thickness list as a pocket door with the same core, style and bucket.
            ArrayList thicknesses = DataLayer.GetInstance().GetDoorThicknesses(door.CoreID, door.StyleID,
                heightBucket);

            PopulateComboBoxFromArrayList(PocketThicknessComboBox, thicknesses);

            if (door.Thickness > 0)
            {
                PocketThicknessComboBox.SelectedItem = door.Thickness.ToString(".###");
            }

            // Shorten of -1 or below means no floor reveal was chosen. 0 is a real value and is
            // selected; a door that asks for the minimum shows "Minimum Possible".
            if (door.Shorten > -1)
            {
                // The text from FloorRevealEntry has to equal an item in the shorten list to be
                // selected.
                PocketFloorRevealComboBox.SelectedItem = FloorRevealEntry();
            }

            if (door.MirrorSide != null && door.MirrorSide != "None")
            {
                PocketMirrorSideComboBox.SelectedItem = door.MirrorSide;
            }

            if (door.LocksetBoring != null)
            {
                PocketBoreTypeCombo.SelectedItem = door.LocksetBoring;
            }

            else
            {
                // For those door styles were bores are standard and a Bore Type field doesn't show. 
                PocketBoreTypeCombo.SelectedItem = "None";
            }
        }
        /*InitializePocketPanel():
        An important functioning piece of the system. 
        Several constraints are centrally coded here, so it's imperative to understand the panel triggers. 
        */
        private void InitializePocketPanel()
        {
            // Plain pocket doors show the latch dropdown. The bore type controls aren't touched
            // here, so they keep whatever visibility they had before.
            DoubleSwingOptionsPanel.Visible = false;

            PocketOptionsPanel.Location = new Point(325, 170);
            PocketOptionsPanel.Visible = true;
            BypassOptionsPanel.Visible = false;
            SinglePrehungOptionsPanel.Visible = false;
            DoublePrehungOptionsPanel.Visible = false;

            PopulateComboBox(PocketFloorRevealComboBox, SHORTEN_FILE);

            PopulateMirrorSideComboBox(PocketMirrorSideComboBox, PocketMirrorSideLabel);

            // Latch

            
            PocketLatchComboBox.Items.Clear();
            // Two fixed latch choices; the door's bore is written into this box's Text further
            // down.
            PocketLatchComboBox.Items.Add("Standard");
            PocketLatchComboBox.Items.Add("None");

            double heightBucket = 80;
            if (door.SlabLength > 80 && door.SlabLength < 85)
            {
                heightBucket = 84;
            }
            else if (door.SlabLength >= 85)
            {
                heightBucket = 96;
            }


            ArrayList thicknesses = DataLayer.GetInstance().GetDoorThicknesses(door.CoreID, door.StyleID,
                heightBucket);

            PopulateComboBoxFromArrayList(PocketThicknessComboBox, thicknesses);

            if (door.Thickness > 0)
            {
                PocketThicknessComboBox.SelectedItem = door.Thickness.ToString(".###");
            }

            if (door.Shorten > -1)
            {
                PocketFloorRevealComboBox.SelectedItem = FloorRevealEntry();
            }

            if (door.MirrorSide != null && door.MirrorSide != "None")
            {
                PocketMirrorSideComboBox.SelectedItem = door.MirrorSide;
            }

            // The latch value always reflects the door's bore, whether or not the dropdown is visible.
            if (door.LocksetBoring != null)
            {
                PocketLatchComboBox.Text = door.LocksetBoring;
            }
        }

        /// <summary>
        /// The floor reveal list entry for the door: "Minimum Possible" when it asks for the
        /// minimum, otherwise its shorten as the list writes it, ".5" for 0.5 and "0" for none.
        /// </summary>
        private string FloorRevealEntry()
        {
            // The minimum flag takes precedence over the numeric shorten.
            // DoubleDoorsFloorRevealComboBox_SelectedIndexChanged_1 sets the shorten to 0 together
            // with the flag.
            if (door.UseMinShorten)
            {
                return "Minimum Possible";
            }
            // Zero is spelled out so it matches the list's "0" entry; 0.25 gives ".25" and 1.5
            // gives "1.5".
            return door.Shorten == 0 ? "0" : door.Shorten.ToString(".###");
        }

        /* 
         * Grabs values for populating dropdown boxes for Double Swing Doors, 
         * and selects the current property values of the door to
         * be displayed.
         * 
         */
        private void InitializeDoubleSwingPanel(ArrayList hingeBacksets)
        {
            // Follows the same single-visible-panel rule as the other Initialize methods, and also
            // hides the single exterior prehung panel.
            DoubleSwingOptionsPanel.Visible = true;
            PocketOptionsPanel.Visible = false;
            DoubleSwingOptionsPanel.Location = new Point(325, 170);
            BypassOptionsPanel.Visible = false;
            SinglePrehungOptionsPanel.Visible = false;
            DoublePrehungOptionsPanel.Visible = false;
            SingleExteriorPrehungOptionsPanel.Visible = false;

            // The backsets arrive from the caller as a ready list, while the other dropdowns load
            // from list files or helpers.
            PopulateComboBoxFromArrayList(DoubleDoorsHingeBacksetComboBox, hingeBacksets);
            PopulateComboBox(DoubleDoorsRevealComboBox, REVEAL_FILE);
            PopulateHingeRadiusComboBox(DoubleDoorsHingeRadiusComboBox);
            PopulateHingeSizeComboBox(DoubleDoorsHingeSizeComboBox);
            PopulateComboBox(DoubleDoorsFloorRevealComboBox, SHORTEN_FILE);
            // The room and door system dropdowns are outside the double swing panel but are
            // reloaded here as well.
            PopulateComboBox(RoomComboBox, ROOM_FILE);
            PopulateComboBox(DoorSystemComboBox, SYSTEM_FILE);
            PopulateComboBox(DoubleDoorsHingeQuantityComboBox, HINGES_FILE);
            PopulateComboBox(DoubleDoorsHandleOptionsComboBox, HANDLE_OPTIONS_FILE);
            PopulateComboBox(DoubleDoorsSwingComboBox, SWING_FILE);
            PopulateComboBox(DoubleDoorsHandleBacksetComboBox, HANDLE_BACKSETS_FILE);
            PopulateMirrorSideComboBox(DoubleDoorsMirrorSideComboBox, DoubleDoorsMirrorSideLabel);

            //UPDATES DOUBLE SWING DOOR THICKNESS COMBO BOX WITH CURRENT THICKNESS VALUES UTILIZING THE DOOR VALUES EXISTING IN THE DOOR MODEL
            double heightBucket = 80;

            if (door.SlabLength > 80 && door.SlabLength < 85)
            {
                heightBucket = 84;
            }
            else if (door.SlabLength >= 85)
            {
                heightBucket = 96;
            }


            ArrayList thicknesses = DataLayer.GetInstance().GetDoorThicknesses(door.CoreID, door.StyleID,
                heightBucket);

            PopulateComboBoxFromArrayList(DoubleDoorsThicknessComboBox, thicknesses);

            //UPDATE PROPERTY VALUES FROM THE DOOR MODEL
            if (door.Backset != null)
            {
                DoubleDoorsHingeBacksetComboBox.SelectedItem = door.Backset;
            }

            if (door.Swing != null)
            {
                DoubleDoorsSwingComboBox.SelectedItem = door.Swing;
            }

            if (door.Reveal != null)
            {
                DoubleDoorsRevealComboBox.SelectedItem = door.Reveal;
            }

            if (door.HingeRadius != null)
            {
                DoubleDoorsHingeRadiusComboBox.SelectedItem = door.HingeRadius;
            }

            if (door.HingeSize != 0)
            {
                // Hinge size, thickness and handle backset are matched as ".###" text: 3.5 gives
                // "3.5" and 0.75 gives ".75".
                DoubleDoorsHingeSizeComboBox.SelectedItem = door.HingeSize.ToString(".###");
            }

            if (door.Thickness > 0)
            {
                DoubleDoorsThicknessComboBox.SelectedItem = door.Thickness.ToString(".###");
            }

            if (door.Shorten > -1)
            {
                DoubleDoorsFloorRevealComboBox.SelectedItem = FloorRevealEntry();
                // When no list item matched the shorten and nothing ended up selected, "0" is
                // selected instead.
                if (DoubleDoorsFloorRevealComboBox.SelectedItem == null)
                {
                    DoubleDoorsFloorRevealComboBox.SelectedItem = "0";
                }
            }

            if (door.HingesPerDoor > 0)
            {
                DoubleDoorsHingeQuantityComboBox.SelectedItem = door.HingesPerDoor.ToString();
            }

            if (door.LocksetBoring != null)
            {
                DoubleDoorsHandleOptionsComboBox.SelectedItem = door.LocksetBoring;
            }

            if (door.HandleBackset > 0)
            {
                DoubleDoorsHandleBacksetComboBox.SelectedItem = door.HandleBackset.ToString(".###");
            }

            if (door.MirrorSide != null && door.MirrorSide != "None")
            {
                DoubleDoorsMirrorSideComboBox.SelectedItem = door.MirrorSide;
            }

            // The checkbox states are copied straight from the door's flags. If change handlers
            // are attached to these boxes, these assignments fire them.
            DoubleDoorsDummyHandlesCheckbox.Checked = door.DummyHandles;
            DoubleDoorsFlushBoltCheckbox.Checked = door.FlushBolt;
            DoubleDoorBallCatchCheckbox.Checked = door.BallCatches;
            DoubleDoorTastragalCheckbox.Checked = door.Tastragal;
        }

        protected void OpenMeasurePage()
        {
            // DoorSystem turns the system name into a Type, which the barn door and bifold tests
            // use; the other branches test the raw name.
            DoorSystem system = new DoorSystem(door.System);

            // Branch order matters. The exact "Pocket" name is tested first, then barn doors, then
            // bypass and bifold, then any name containing "Prehung". Any system none of these
            // match opens the legacy device page.
            if (door.System == "Pocket")
            {
                MainPage.OpenPocketDoorMeasurePage(job, door);
            }
            else if (system.Type == DoorSystemType.BarnDoor )
            {
                MainPage.OpenBarnDoorMeasurePage(job, door);
            }
            else if (door.System.Contains("Bypass") || system.Type == DoorSystemType.SingleBifold ||
                     system.Type == DoorSystemType.DoubleBifold)
            {
                MainPage.OpenClosetDoorMeasurePage(job, door);
            }
            else if (door.System.Contains("Prehung"))
            {
                MainPage.OpenPrehungDoorMeasurePage(job, door);
            }
            else
            {
                MainPage.OpenLegacyDeviceDoorMeasurePage(job, door);
            }
        }

        /// <summary>
        /// Picks the validator from whichever options panel is visible, tested in this order. If
        /// none of these five panels is visible, the door is treated as a bifold or bypass door. An
        /// empty string means the chosen validator found nothing missing.
        /// </summary>
        protected virtual string ValidatePanelData()
        {
            string message = "";

            if (DoubleSwingOptionsPanel.Visible)
            {
                message = ValidateDoubleSwingDoor();
            }
            else if (PocketOptionsPanel.Visible)
            {
                message = ValidatePocketDoor();
            }
            else if (SinglePrehungOptionsPanel.Visible)
            {
                message = ValidateSinglePrehungDoor();
            }
            else if (DoublePrehungOptionsPanel.Visible)
            {
                message = ValidateDoublePrehungDoor();
            }
            else if (SingleExteriorPrehungOptionsPanel.Visible)
            {
                message = ValidateExternalPrehungDoor();
            }
            else
            {
                message = ValidateBifoldBypassDoor();
            }

            return message;
        }

        //************* SWING VALIDATION *********************

        private string ValidateDoublePrehungDoor()
        {
            // Each check overwrites message, so when several fields are missing only the last
            // failing check is reported. For example, a door with no thickness and no open
            // direction gets "Please select the open direction."
            string message = "";
            if (door.Thickness <= 0)
            {
                message = "Please enter the thickness before measuring.";
            }
            // A shorten below 0 means no floor reveal was picked; 0 itself passes.
            if (door.Shorten < 0)
            {
                message = "Please enter the floor reveal before measuring.";
            }
            if (door.HingeRadius == null)
            {
                message = "Please enter the hinge radius before measuring.";
            }
            if (door.HingeSize <= 0)
            {
                message = "Please enter the hinge size before measuring.";
            }
            if (door.HingesPerDoor <= 0)
            {
                message = "Please enter the number of hinges before measuring.";
            }
            if (door.PrehungStopType == null)
            {
                message = "Please enter the stop type before measuring.";
            }
            if (door.LocksetBoring == null || door.LocksetBoring == "")
            {
                message = "Please enter the bore before measuring.";
            }
            if (door.WeatherStripping == null || door.WeatherStripping == "")
            {
                message = "Please select the type of weather stripping.";
            }
            if (door.SillFinish == null || door.SillFinish == "")
            {
                message = "Please select the sill finish.";
            }
            if (door.PrehungOpenDirection == null || door.PrehungOpenDirection == "")
            {
                message = "Please select the open direction.";
            }
            return message;
        }

        private string ValidateDoubleSwingDoor()
        {
            // The hinge count here must be non-zero rather than positive, and thickness and floor
            // reveal aren't checked for double swing doors.
            String message = "";

            if (door.Swing == null || door.Swing == "")
            {
                message = "Please enter the active door before measuring.";
            }

            if (door.Backset == null || door.Backset == "")
            {
                message = "Please enter a backset before measuring.";
            }

            if (door.HingesPerDoor == 0)
            {
                message = "Please enter the number of hinges before measuring.";
            }

            if (door.HingeRadius == null || door.HingeRadius == "")
            {
                message = "Please enter the hinge radius before measuring.";
            }

            if (door.LocksetBoring == null || door.LocksetBoring == "")
            {
                message = "Please enter a lockset boring before measuring.";
            }

            return message;
        }

        /// <summary>
        /// Applies the same checks as the double prehung validator plus a required swing. The swing
        /// check fails only on null, not on an empty string.
        /// </summary>
        private string ValidateSinglePrehungDoor()
        {
            string message = "";
            if (door.Thickness <= 0)
            {
                message = "Please enter the thickness before measuring.";
            }
            if (door.Shorten < 0)
            {
                message = "Please enter the floor reveal before measuring.";
            }
            if (door.HingeRadius == null)
            {
                message = "Please enter the hinge radius before measuring.";
            }
            if (door.HingeSize <= 0)
            {
                message = "Please enter the hinge size before measuring.";
            }
            if (door.HingesPerDoor <= 0)
            {
                message = "Please enter the number of hinges before measuring.";
            }
            if (door.PrehungStopType == null)
            {
                message = "Please enter the stop type before measuring.";
            }
            if (door.Swing == null)
            {
                message = "Please enter the swing before measuring.";
            }
            if (door.LocksetBoring == null || door.LocksetBoring == "")
            {
                message = "Please enter the bore before measuring.";
            }
            if (door.WeatherStripping == null || door.WeatherStripping == "")
            {
                message = "Please select the type of weather stripping.";
            }
            if (door.SillFinish == null || door.SillFinish == "")
            {
                message = "Please select the sill finish.";
            }
            if (door.PrehungOpenDirection == null || door.PrehungOpenDirection == "")
            {
                message = "Please select the open direction.";
            }
            return message;
        }

        /// <summary>
        /// Exterior prehung doors need a positive jamb width but have no floor reveal, stop type,
        /// weather strip, sill or open direction checks.
        /// </summary>
        private string ValidateExternalPrehungDoor()
        {
            String message = "";
            if (door.Thickness <= 0)
            {
                message = "Please enter the thickness before measuring.";
            }
            if (door.HingeRadius == null)
            {
                message = "Please enter the hinge radius before measuring.";
            }
            if (door.HingeSize <= 0)
            {
                message = "Please enter the hinge size before measuring.";
            }
            if (door.HingesPerDoor <= 0)
            {
                message = "Please enter the number of hinges before measuring.";
            }
            if (door.PrehungJambWidth <= 0)
            {
                message = "Please enter the jamb width before measuring.";
            }
            if (door.Swing == null || door.Swing == "")
            {
                message = "Please enter the swing before measuring.";
            }
            if (door.LocksetBoring == null || door.LocksetBoring == "")
            {
                message = "Please enter a lockset boring before measuring.";
            }
            return message;
        }

        //************* POCKET VALIDATION *********************

        private string ValidatePocketDoor()
        {
            // Thickness fails only when it is exactly zero. As in the other validators, the floor
            // reveal message wins when both checks fail.
            string message = "";
            if (door.Thickness == 0)
            {
                message = "Please enter the thickness before measuring.";
            }

            if (door.Shorten < 0)
            {
                message = "Please enter the floor reveal before measuring.";
            }
            return message;
        }

        //************* CLOSET VALIDATION *********************

        private string ValidateBifoldBypassDoor()
        {
            string message = "";
            // Closet doors need only a track, and both null and empty fail.
            // BypassTrackComboBox_SelectedIndexChanged is what stores it.
            if (string.IsNullOrEmpty(door.Track))
            {
                message = "Please enter the track type before measuring.";
            }
            return message;
        }


        /// <summary>
        /// Lays out the preview and the shadow images by system. Single-leaf systems get a 160-wide
        /// preview with at most one shadow on the swing side, and pocket and barn doors get the
        /// same narrow preview with no shadows. Closet doors get a 306-wide preview with no
        /// shadows, and every other system gets the wide preview with a shadow on each side.
        /// </summary>
        protected void UpdateImagePosition()
        {
            DoorSystem system = new DoorSystem(door.System);

            // An empty system name also uses the single-door layout.
            if (door.System == "Single Swing" ||
                system.Type == DoorSystemType.SingleFirePrehung ||
                door.System == "Single Ext. Prehung" ||
                door.System == "")
            {
                DoorPreviewPictureBox.Location = new Point(866, 282);
                DoorPreviewPictureBox.Width = 160;

                // The shadow goes on the side named by Swing. Any other value, null included,
                // hides both shadows.
                if (door.Swing == "Left")
                {
                    LeftDoorShadowPictureBox.Visible = true;
                    RightDoorShadowPictureBox.Visible = false;
                    LeftDoorShadowPictureBox.Location = new Point(1026, 260);
                }
                else if (door.Swing == "Right")
                {
                    LeftDoorShadowPictureBox.Visible = false;
                    // The right shadow is the shared shadow image flipped horizontally, and the
                    // image is reassigned before every flip.
                    RightDoorShadowPictureBox.Image = Resources.door_shadow;
                    RightDoorShadowPictureBox.Image.RotateFlip(RotateFlipType.RotateNoneFlipX);
                    RightDoorShadowPictureBox.Visible = true;
                    RightDoorShadowPictureBox.Location = new Point(817, 260);
                }
                else
                {
                    LeftDoorShadowPictureBox.Visible = false;
                    RightDoorShadowPictureBox.Visible = false;
                }
            }
            else if (door.System.Contains("Pocket") || system.Type == DoorSystemType.BarnDoor)
            {
                DoorPreviewPictureBox.Location = new Point(866, 282);
                DoorPreviewPictureBox.Width = 160;
                LeftDoorShadowPictureBox.Visible = false;
                RightDoorShadowPictureBox.Visible = false;
            }
            else if (system.Type == DoorSystemType.SingleBifold ||
                     system.Type == DoorSystemType.DoubleBifold ||
                     door.System.Contains("Bypass"))
            {
                DoorPreviewPictureBox.Location = new Point(786, 282);
                DoorPreviewPictureBox.Width = 306;
                LeftDoorShadowPictureBox.Visible = false;
                RightDoorShadowPictureBox.Visible = false;
            }
            else
            {
                DoorPreviewPictureBox.Location = new Point(786, 282);
                DoorPreviewPictureBox.Width = 306;
                LeftDoorShadowPictureBox.Visible = true;
                RightDoorShadowPictureBox.Visible = true;

                RightDoorShadowPictureBox.Image = Resources.door_shadow;
                RightDoorShadowPictureBox.Image.RotateFlip(RotateFlipType.RotateNoneFlipX);
                LeftDoorShadowPictureBox.Location = new Point(1092, 260);
                RightDoorShadowPictureBox.Location = new Point(737, 260);
            }
        }

        /// <summary>
        /// Renders the current template into a new bitmap sized to the preview box, so it has to
        /// run after UpdateImagePosition has set the box width. While canPreview is false, no
        /// drawing happens at all.
        /// </summary>
        protected void DrawPreviewDoor()
        {
            if (!canPreview)
            {
                return;
            }

            var area = new Bitmap(DoorPreviewPictureBox.Width, DoorPreviewPictureBox.Height);
            using (var canvas = Graphics.FromImage(area))
            {
                template.DrawDoorTemplate(canvas, false);
            }
            // The old image is disposed only after the new one is in place, so the box never holds
            // a disposed bitmap.
            var oldImage = DoorPreviewPictureBox.Image;
            DoorPreviewPictureBox.Image = area;
            if (oldImage != null)
            {
                oldImage.Dispose();
            }
        }

         # region Single Swing OnValueChange Functions 

        /// <summary>
        /// During loading, or for a door not yet measured, the preview is redrawn without asking.
        /// For a measured door the user must confirm; confirming replaces the measurements with an
        /// empty set and clears IsMeasured. Answering No leaves the door and the preview as they
        /// were.
        /// </summary>
        private void SingleSwingDoorSwing_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (door.IsMeasured && !isLoading)
            {
                if (MessageBox.Show("Changing this value will erase your measure.  Are you sure?", "Confirm",
                    MessageBoxButtons.YesNo) ==
                    DialogResult.Yes)
                {
                    // The template is chosen first, then the box is positioned and sized, then it
                    // is drawn, because drawing uses both the template and the box size.
                    SelectDoorTemplate();
                    UpdateImagePosition();
                    DrawPreviewDoor();
                    door.Measurements = new DoorMeasurements();
                    door.IsMeasured = false;
                }
            }
            else
            {
                SelectDoorTemplate();
                UpdateImagePosition();
                DrawPreviewDoor();
            }
        }

        /// <summary>
        /// Same confirm-then-redraw flow as the swing handler above, triggered by the bore
        /// selection.
        /// </summary>
        private void SingleSwingBore_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (door.IsMeasured && !isLoading)
            {
                if (MessageBox.Show("Changing this value will erase your measure.  Are you sure?", "Confirm",
                    MessageBoxButtons.YesNo) ==
                    DialogResult.Yes)
                {
                    SelectDoorTemplate();
                    UpdateImagePosition();
                    DrawPreviewDoor();
                    door.Measurements = new DoorMeasurements();
                    door.IsMeasured = false;
                }
            }
            else
            {
                SelectDoorTemplate();
                UpdateImagePosition();
                DrawPreviewDoor();
            }
        }

        #endregion

        #region Double Swing OnValueChange Functions

        private void DoubleDoorsRevealComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // These double door handlers store the dropdown text on the door without any
            // confirmation. The numeric ones go through Convert, so the text must parse as a
            // number.
            door.Reveal = DoubleDoorsRevealComboBox.Text;
        }

        private void DoubleDoorsThicknessComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.Thickness = Convert.ToDouble(DoubleDoorsThicknessComboBox.Text);
        }

        private void DoubleDoorsFloorRevealComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.Shorten = Convert.ToDouble(DoubleDoorsFloorRevealComboBox.Text);
        }

        private void DoubleDoorsSwingComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.Swing = DoubleDoorsSwingComboBox.Text;
        }

        private void DoubleDoorsHingeQuantityComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the hinge count, then redraws the preview in the usual template, position and
            // draw order.
            door.HingesPerDoor = Convert.ToInt32(DoubleDoorsHingeQuantityComboBox.Text);
            SelectDoorTemplate();
            UpdateImagePosition();
            DrawPreviewDoor();
        }

        private void DoubleDoorsHingeRadiusComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.HingeRadius = DoubleDoorsHingeRadiusComboBox.Text;
        }

        private void DoubleDoorsHingeSizeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.HingeSize = Convert.ToDouble(DoubleDoorsHingeSizeComboBox.Text);
        }

        private void DoubleDoorsHingeBacksetComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.Backset = DoubleDoorsHingeBacksetComboBox.Text;
        }

        private void DoubleDoorsHandleBacksetComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.HandleBackset = Convert.ToDouble(DoubleDoorsHandleBacksetComboBox.Text);
        }

        private void DoubleDoorTastragalCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            // Warns when the handle function doesn't suit the astragal setting: a function
            // containing "Dummy" on an astragal door, or a non-dummy one on a door without an
            // astragal. A null function skips both warnings. Afterwards the active-door display is
            // refreshed from Swing.
            door.Tastragal = DoubleDoorTastragalCheckbox.Checked;

            if (door.Tastragal && door.HardwareHandleFunction != null && door.HardwareHandleFunction.Contains("Dummy"))
            {
                MessageBox.Show("Warning: you currently are using a " + door.HardwareHandleFunction +
                                " lockset with an astragal door");
            }
            else if (!door.Tastragal && door.HardwareHandleFunction != null &&
                     !door.HardwareHandleFunction.Contains("Dummy"))
            {
                MessageBox.Show("Warning: you currently are using a " + door.HardwareHandleFunction +
                                " lockset with an active-active door");
            }

            ShowActiveDoor(true, door.Swing);
        }

        private void DoubleDoorsDummyHandlesCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            door.DummyHandles = DoubleDoorsDummyHandlesCheckbox.Checked;
        }

        private void DoubleDoorBallCatchCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            door.BallCatches = DoubleDoorBallCatchCheckbox.Checked;
        }

        private void DoubleDoorsFlushBoltCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            door.FlushBolt = DoubleDoorsFlushBoltCheckbox.Checked;
        }
        
        private void DoubleDoorsHingeQuantityComboBox_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // The confirming version of the hinge count handler, which also calls
            // UpdateHingeHardware after storing the new count.
            if (door.IsMeasured && !isLoading)
            {
                if (MessageBox.Show("Changing this value will erase your measure.  Are you sure?", "Confirm",
                    MessageBoxButtons.YesNo) ==
                    DialogResult.Yes)
                {
                   
                    door.HingesPerDoor = Convert.ToInt32(DoubleDoorsHingeQuantityComboBox.Text);
                    door.UpdateHingeHardware();
                    SelectDoorTemplate();
                    UpdateImagePosition();
                    DrawPreviewDoor();
                    door.Measurements = new DoorMeasurements();
                    door.IsMeasured = false;
                }
                else
                {
                    // On No, the dropdown is set back to the stored count. Because isLoading is
                    // set, the handler that fires again skips the prompt and takes the else
                    // branch, which stores that same count again and redraws.
                    isLoading = true;
                    DoubleDoorsHingeQuantityComboBox.SelectedItem = door.HingesPerDoor.ToString();
                    isLoading = false;
                }
            }
            else
            {
                door.HingesPerDoor = Convert.ToInt32(DoubleDoorsHingeQuantityComboBox.Text);
                door.UpdateHingeHardware();
                SelectDoorTemplate();
                UpdateImagePosition();
                DrawPreviewDoor();
            }
           
        }

        private void DoubleDoorTastragalCheckbox_CheckedChanged_1(object sender, EventArgs e)
        {
            // The confirming version of the astragal handler. A measured door asks before the
            // change wipes its measure, and the warnings run after the active-door display has
            // been updated.
            if (door.IsMeasured && !isLoading)
            {
                if (MessageBox.Show("Changing this value will erase your measure.  Are you sure?", "Confirm",
                    MessageBoxButtons.YesNo) ==
                    DialogResult.Yes)
                {
                    door.Tastragal = DoubleDoorTastragalCheckbox.Checked;
                    door.Measurements = new DoorMeasurements();
                    door.IsMeasured = false;
                }
                else
                {
                    isLoading = true;
                    // Flipping the checkbox back fires this handler again with isLoading set, so
                    // the stored flag returns to its previous value without a second prompt.
                    DoubleDoorTastragalCheckbox.Checked = !DoubleDoorTastragalCheckbox.Checked;
                    isLoading = false;
                }
            }
            else
            {
                door.Tastragal = DoubleDoorTastragalCheckbox.Checked;
            }

            ShowActiveDoor(true, door.Swing);

            if (door.Tastragal && door.HardwareHandleFunction != null && door.HardwareHandleFunction.Contains("Dummy"))
            {
                MessageBox.Show("Warning: you currently are using a " + door.HardwareHandleFunction +
                                " lockset with an astragal door instead of a non-dummy.");
            }
            else if (!door.Tastragal && door.HardwareHandleFunction != null &&
                     !door.HardwareHandleFunction.Contains("Dummy"))
            {
                MessageBox.Show("Warning: you currently are using a " + door.HardwareHandleFunction +
                                " lockset with an active-active door instead of a dummy.");
            }
        }

        private void DoubleDoorsDummyHandlesCheckbox_CheckedChanged_1(object sender, EventArgs e)
        {
            // Plain flag copies with no confirmation, like the earlier checkbox handlers.
            door.DummyHandles = DoubleDoorsDummyHandlesCheckbox.Checked;
        }

        private void DoubleDoorBallCatchCheckbox_CheckedChanged_1(object sender, EventArgs e)
        {
            door.BallCatches = DoubleDoorBallCatchCheckbox.Checked;
        }

        private void DoubleDoorsFlushBoltCheckbox_CheckedChanged_1(object sender, EventArgs e)
        {
            door.FlushBolt = DoubleDoorsFlushBoltCheckbox.Checked;
        }
        #endregion

        #region Bi Fold and Bypass OnValueChange Functions

        private void BypassPullComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Closet door handlers store the dropdown values directly; thickness and door count
            // must parse as numbers.
            door.Pull = BypassPullComboBox.Text;
        }

        private void BypassTrackComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.Track = BypassTrackComboBox.Text;
        }

        private void BypassThicknessComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.Thickness = Convert.ToDouble(BypassThicknessComboBox.Text);
        }

        private void BypassNumDoorsComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.NumDoors = Convert.ToInt32(BypassNumDoorsComboBox.Text);
        }
        #endregion

        private void DoubleDoorsRevealComboBox_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // Same as the earlier reveal and thickness handlers: it stores the text, or the parsed
            // thickness, without asking.
            door.Reveal = DoubleDoorsRevealComboBox.Text;
        }

        private void DoubleDoorsThicknessComboBox_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            door.Thickness = Convert.ToDouble(DoubleDoorsThicknessComboBox.Text);
        }

        private void DoubleDoorsFloorRevealComboBox_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // The reverse of FloorRevealEntry. "Minimum Possible" sets the flag and a shorten of
            // 0, so the validators' floor reveal checks, which fail only below 0, pass. Any other
            // entry clears the flag and parses the text, so ".5" gives 0.5.
            if (DoubleDoorsFloorRevealComboBox.Text == "Minimum Possible")
            {
                door.UseMinShorten = true;
                door.Shorten = 0;
            }
            else
            {
                door.UseMinShorten = false;
                door.Shorten = Convert.ToDouble(DoubleDoorsFloorRevealComboBox.Text);
            }
        }
    }
}
