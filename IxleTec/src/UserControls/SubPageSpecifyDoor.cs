/*
 * Drives the page where the user specifies one door of a job. On Load it may copy specs from the
 * previous door, builds the option panel that matches the door's system, fills the header labels,
 * then builds a DoorTemplate and draws the preview. Panel setup fills combo boxes from text files,
 * from thicknesses returned by DataLayer, or from fixed lists, then selects the values already
 * stored on the door. The Finish, Back and Next buttons save the job through
 * FileSystem.SaveJobToJambscan and then move to another page through MainPage. The methods share
 * the job, door and template fields and the canPreview and isLoading flags.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections;
using IxleTec.Models;
using IxleTec.Persistence;

using System.Xml.XPath;
using System.Xml.Schema;
using System.Drawing.Drawing2D;

namespace IxleTec.UserControls
{
    public partial class SubPageSpecifyDoor : UserControl
    {
        /// <summary>
        /// The job that owns the door. Its Doors list gives the "n of m" label, the previous door
        /// to copy specs from, and the next door to navigate to.
        /// </summary>
        protected Models.Job job = null;
        /// <summary>
        /// The door being specified. Panel setup reads its stored values, and
        /// PopulateMirrorSideComboBox and Load can write to it directly.
        /// </summary>
        protected Models.Door door = null;
        /// <summary>
        /// Set false in the constructor and at the start of Load, and set true only after
        /// SelectDoorTemplate and UpdateImagePosition have run during Load.
        /// </summary>
        protected bool canPreview = false;
        /// <summary>
        /// True only while Load fills the controls from the door, so code that reacts to control
        /// changes can tell setup apart from user edits.
        /// </summary>
        protected bool isLoading = false;
        /// <summary>
        /// Built by SelectDoorTemplate and drawn by DoorControlsPanel_Paint. It stays null until
        /// the first SelectDoorTemplate call, so painting before then draws nothing.
        /// </summary>
        protected DoorTemplate template;

        private System.ComponentModel.IContainer components;
        private Label StyleLabel;
        private Label SystemLabel;
        private Label LocationLabel;
        private Label DoorNumberLabel;
        private Label CustomerLabel;
        private TextBox NotesTextBox;
        private Label NotesLabel;
        private Button FinishedButton;
        private Label label1;
        private Panel DoorControlsPanel;
        private Button BackButton;
        private Label CustomerValueLabel;
        private Label DoorNumLabel;
        private ComboBox RoomComboBox;
        private ComboBox DoorSystemComboBox;
        private ComboBox DoorStyleComboBox;
        private PictureBox DoorPreviewPictureBox;
        private PictureBox LeftDoorShadowPictureBox;
        private PictureBox RightDoorShadowPictureBox;
        private Panel DoubleSwingOptionsPanel;
        private Panel BypassOptionsPanel;
        private ComboBox BypassThicknessComboBox;
        private Label BypassThicknessLabel;
        private CheckBox DoubleDoorsFlushBoltCheckbox;
        private CheckBox DoubleDoorBallCatchCheckbox;
        private CheckBox DoubleDoorsDummyHandlesCheckbox;
        private CheckBox DoubleDoorTastragalCheckbox;
        private ComboBox DoubleDoorsHingeBacksetComboBox;
        private Label BacksetLabel;
        private ComboBox DoubleDoorsHingeRadiusComboBox;
        private Label DblSwingRadiusLabel;
        private ComboBox DoubleDoorsHingeSizeComboBox;
        private ComboBox DoubleDoorsHandleBacksetComboBox;
        private Label DblSwingHandleBacksetLabel;
        private Label DblSwignSizeLabel;
        private ComboBox DoubleDoorsSwingComboBox;
        private Label DblSwingActiveSwingLabel;
        private ComboBox DoubleDoorsFloorRevealComboBox;
        private Label DblSwingFloorRevealLabel;
        private Label DblSwingQuantityLabel;
        private ComboBox DoubleDoorsThicknessComboBox;
        private Label DblSwingThicknessLabel;
        private ComboBox DoubleDoorsRevealComboBox;
        private ComboBox DoubleDoorsHingeQuantityComboBox;
        private Label DblSwingRevealLabel;
        private Label HandlesetLabel;
        private ComboBox DoubleDoorsHandleOptionsComboBox;
        private ComboBox BypassPullComboBox;
        private Label PullTypeLabel;
        private ComboBox BypassNumDoorsComboBox;
        private Label BypassNumDoorsLabel;
        private ComboBox BypassTrackComboBox;
        private Label BypassTrackLabel;
        private Label DoorSystemValueLabel;
        private Button NextDoorButton;
        private Panel PocketOptionsPanel;
        private ComboBox PocketFloorRevealComboBox;
        private Label PocketFloorRevealLabel;
        private ComboBox PocketThicknessComboBox;
        private Label PocketThicknessLabel;
        private HeaderControl headerControl1;
        private OrientedTextLabel ActiveDoorLabel;
        private ComboBox PocketMirrorSideComboBox;
        private Label PocketMirrorSideLabel;
        private ComboBox DoubleDoorsMirrorSideComboBox;
        private Label DoubleDoorsMirrorSideLabel;
        private ComboBox BypassBoresComboBox;
        private Label BypassBoresLabel;
        private ComboBox PocketLatchComboBox;
        private Label PocketLatchLabel;
        private Panel SinglePrehungOptionsPanel;
        private ComboBox SinglePrehungMirrorSideComboBox;
        private Label SinglePrehungMirrorSideLabel;
        private ComboBox SinglePrehungHingeRadiusComboBox;
        private Label label18;
        private Label SglPrehungHandlesetLabel;
        private ComboBox SinglePrehungHingeSizeComboBox;
        private Label SglPrehungSizeLabel;
        private ComboBox SinglePrehungSwingComboBox;
        private ComboBox SinglePrehungLocksetOptionsComboBox;
        private Label SglPrehungSwingLabel;
        private Label SinglePrehungQuantityLabel;
        private ComboBox SinglePrehungThicknessComboBox;
        private Label SinglePrehungThicknessLabel;
        private ComboBox SinglePrehungHingeQuantityComboBox;
        private ComboBox SinglePrehungDoorStopComboBox;
        private Label SglPrehungDoorStopLabel;
        private Label SglPrehungJambWidthLabel;
        private Panel DoublePrehungOptionsPanel;
        private ComboBox DoublePrehungMirrorSideComboBox;
        private Label DoublePrehungMirrorSideLabel;
        private Label DoublePrehungHandlesetLabel;
        private ComboBox DoublePrehungLocksetComboBox;
        private CheckBox DoublePrehungMortiseBoltsCheckBox;
        private CheckBox DoublePrehungBallcatchesCheckBox;
        private CheckBox DoublePrehungAstragalCheckBox;
        private ComboBox DoublePrehungHingeRadiusComboBox;
        private Label DoublePrehungRadiusLabel;
        private ComboBox DoublePrehungHingeSizeComboBox;
        private Label DoublePrehungSizeLabel;
        private ComboBox DoublePrehungSwingComboBox;
        private Label DoublePrehungActiveSwingLabel;
        private Label label35;
        private ComboBox DoublePrehungThicknessComboBox;
        private Label DoublePrehungThicknessLabel;
        private ComboBox DoublePrehungHingeQuantityComboBox;
        private Label DoublePrehungJambWidthLabel;
        private ComboBox DoublePrehungDoorStopComboBox;
        private Label DoublePrehungDoorStopLabel;
        private ComboBox SinglePrehungJambTypeComboBox;
        private Label SglPrehungJambTypeLabel;
        private ComboBox DoublePrehungJambTypeComboBox;
        private Label PrehungJambTypeLabel;
        private TextBox SinglePrehungJambWidthTextBox;
        private TextBox DoublePrehungJambWidthTextBox;
        private OrientedTextLabel ActiveDoor2Label;
        private Button NotesButton;
        private Panel SingleExteriorPrehungOptionsPanel;
        private ComboBox SingleExtPrehungJambTypeComboBox;
        private Label label25;
        private Label SingleExtPrehungJambWidthLabel;
        private ComboBox SingleExtPrehungHingeRadiusComboBox;
        private Label SingleExtPrehungRadiusLabel;
        private Label label40;
        private ComboBox SingleExtPrehungHingeSizeComboBox;
        private Label label41;
        private ComboBox SingleExtPrehungSwingComboBox;
        private ComboBox SingleExtPrehungHandleOptionsComboBox;
        private Label label42;
        private Label label43;
        private ComboBox SingleExtPrehungThicknessComboBox;
        private Label label44;
        private ComboBox SingleExtPrehungHingeQuantityComboBox;
        private ComboBox SingleExtPrehungJambWidthComboBox;
        private ComboBox SingleExtPrehungSwingDirectionComboBox;
        private Label SingleExtPrehungSwingDirectionLabel;
        private CheckBox DblPrePaintJambCheckBox;
        private CheckBox SglPrePaintJambCheckBox;
        private Label label2;
        private ComboBox SinglePrehungOpenDirectionComboBox;
        private ComboBox SinglePrehungSillFinishComboBox;
        private Label SillFinishLabel;
        private ComboBox SinglePrehungWeatherStripComboBox;
        private Label WeatherStripLabel;
        private ComboBox DoublePrehungOpenDirectionComboBox;
        private Label label3;
        private ComboBox DoublePrehungSillFinishComboBox;
        private ComboBox DoublePrehungWeatherStripComboBox;
        private Label label5;
        private Label label4;
        private Label PocketBoreTypeLabel;
        private ComboBox PocketBoreTypeCombo;

        /// <summary>
        /// Names of text files. PopulateComboBox turns each non-empty value read from one of these
        /// files into a combo box item.
        /// </summary>
        protected String REVEAL_FILE = "reveal.txt";
        protected String SHORTEN_FILE = "shortenlengths.txt";
        protected String ROOM_FILE = "roomlocation.txt";
        protected String SYSTEM_FILE = "doorsystems.txt";
        protected String SWING_FILE = "swing.txt";
        protected String HINGES_FILE = "numhinges.txt";
        protected String HANDLE_BACKSETS_FILE = "handlebacksets.txt";
        protected String HINGE_SIZE_FILE = "hingesizes.txt";
        protected String HANDLE_OPTIONS_FILE = "handleoptions.txt";
        protected String TRACK_FILE = "track.txt";
        protected String BYPASS_DOORS_FILE = "bypassnumdoors.txt";
        protected String BIFOLD_DOORS_FILE = "bifoldnumdoors.txt";

        /// <summary>
        /// Only stores the job and door and builds the controls. Nothing is filled from the door
        /// here; that waits for the Load event.
        /// </summary>
        public SubPageSpecifyDoor(Models.Job job, Models.Door door)
        {
            this.canPreview = false;
            this.job = job;
            this.door = door;
            InitializeComponent();
        }

        /// <summary>
        /// Appends each non-empty value from Utilities.GetValuesFromTextFile to the box without
        /// clearing it first, so filling the same box twice gives duplicate items. A null list adds
        /// nothing.
        /// </summary>
        protected void PopulateComboBox(ComboBox box, string fileName)
        {
            ArrayList values = Utilities.GetValuesFromTextFile(fileName);

            if (values != null)
            {
                foreach (string value in values)
                {
                    // Skips empty values, for example those from blank lines in the file.
                    if (value.Length > 0)
                        box.Items.Add(value);
                }
            }
        }

        /// <summary>
        /// Appends the string form of each value without clearing the box. Numbers from DataLayer
        /// appear in their default ToString form, so later SelectedItem matches must use the same
        /// format.
        /// </summary>
        protected void PopulateComboBoxFromArrayList(ComboBox box, ArrayList values)
        {
            if (values != null)
            {
                foreach (Object value in values)
                    box.Items.Add(value.ToString());
            }
        }

        /// <summary>
        /// The order of tests matters. "Ext. Prehung" also contains "Prehung", so it is checked
        /// first; "Single Ext. Prehung" therefore gets only "4". Any system with neither word has
        /// its box emptied.
        /// </summary>
        protected void PopulateHingeSizeComboBox(ComboBox theComboBox)
        {
            if (door.System.Contains("Ext. Prehung"))
            {
                theComboBox.Items.Add("4");
            }
            else if (door.System.Contains("Swing") || door.System.Contains("Prehung"))
            {
                theComboBox.Items.Add("3");
                // Formatted with the current culture, so in a culture that uses a decimal comma
                // this item reads "3,5".
                theComboBox.Items.Add((3.5).ToString());
                theComboBox.Items.Add("4");
            }
            else
            {
                theComboBox.Items.Clear();
            }
        }

        /// <summary>
        /// Appends the three radius choices without clearing, so the box should start empty.
        /// </summary>
        protected void PopulateHingeRadiusComboBox(ComboBox radiusComboBox)
        {
            radiusComboBox.Items.Add("5/8");
            radiusComboBox.Items.Add("1/4");
            radiusComboBox.Items.Add("Square");
        }

        /// <summary>
        /// Shows the mirror-side choice for mirror styles, and for glass families whose insert has
        /// a side. In every other case it hides the box and label and writes "None" into
        /// door.MirrorSide. The panels test for that value before selecting a side.
        /// </summary>
        protected void PopulateMirrorSideComboBox(ComboBox box, Label label)
        {
            if (door.Style.Contains("Mirror"))
            {
                label.Visible = true;
                box.Visible = true;
                box.Items.Clear();
                box.Items.Add("Stop Side");
                box.Items.Add("Hinge Side");
            }
            else
            {
                if (door.Family.Contains("Glass"))
                {
                    // Check if this glass has a side or not
                    if (Persistence.DataLayer.GetInstance().GlassHasSide(door.GlassInsertID))
                    {
                        label.Visible = true;
                        box.Visible = true;
                        box.Items.Clear();
                        box.Items.Add("Stop Side");
                        box.Items.Add("Hinge Side");
                    }
                    else
                    {
                        label.Visible = false;
                        box.Visible = false;
                        door.MirrorSide = "None";
                    }
                }
                else
                {
                    label.Visible = false;
                    box.Visible = false;
                    door.MirrorSide = "None";
                }
            }
        }


        /// <summary>
        /// Repaints the door template onto the controls panel, once SelectDoorTemplate has created
        /// one.
        /// </summary>
        protected void DoorControlsPanel_Paint(object sender, PaintEventArgs e)
        {
            Graphics gr = e.Graphics;
            if (this.template != null)
                template.DrawDoorTemplate(gr, true);
        }

        /// <summary>
        /// Each call replaces the template with a new one built from the door's current state.
        /// YOffset is cleared before SelectDoorTemplate runs and XOffset after it.
        /// </summary>
        protected void SelectDoorTemplate()
        {
            template = new DoorTemplate(door);
            template.YOffset = 0;
            template.SelectDoorTemplate();
            template.XOffset = 0;
        }

        /// <summary>
        /// Saves the whole job with the same false flag used by the Back and Next handlers.
        /// </summary>
        protected void SaveJob()
        {
            FileSystem.SaveJobToJambscan(job, false);
        }

        /// <summary>
        /// ValidatePanelData returns null or an empty string when the data is valid. Any other text
        /// is shown to the user, and the job is then neither saved nor moved on to the measure
        /// page.
        /// </summary>
        protected void FinishedButton_Click(object sender, EventArgs e)
        {
            String validationMessage = ValidatePanelData();
            if (!(validationMessage == null || validationMessage.Length == 0))
            {
                MessageBox.Show(validationMessage);
                return;
            }
            SaveJob();
            OpenMeasurePage();
        }

        /// <summary>
        /// Saves without validating, so partly filled specs are kept when the user returns to the
        /// job page.
        /// </summary>
        protected void BackButton_Click(object sender, EventArgs e)
        {
            FileSystem.SaveJobToJambscan(job, false);
            MainPage.OpenJobPage(job);
        }

        /// <summary>
        /// A new system needs a new template, so the template is rebuilt first, then positioned,
        /// then the preview is redrawn.
        /// </summary>
        protected void DoorSystemComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectDoorTemplate();
            UpdateImagePosition();
            DrawPreviewDoor();
        }

        /// <summary>
        /// Acts only when the job has more doors than this door's opening number. For example, door
        /// "3" of 5 moves on, but door "5" of 5 does nothing. The job is saved before moving,
        /// without validation.
        /// </summary>
        protected void NextDoorButton_Click(object sender, EventArgs e)
        {
            if (job.Doors.Count > Convert.ToInt32(door.OpeningNumber))
            {
                FileSystem.SaveJobToJambscan(job, false);
                Door nextDoor = job.GetNextDoor(door);
                // If GetNextDoor finds no door, the page stays open even though the job was
                // already saved.
                if (nextDoor != null)
                {
                    MainPage.OpenSpecifyDoorPage(job, nextDoor);
                }
            }
        }

        /// <summary>
        /// Layout is suspended on the control and on all six option panels while they are filled,
        /// and resumed at the end, so layout is done once instead of after every change.
        /// </summary>
        private void SubPageSpecifyDoor_Load(object sender, EventArgs e)
        {
            canPreview = false;
            SuspendLayout();
            DoubleSwingOptionsPanel.SuspendLayout();
            PocketOptionsPanel.SuspendLayout();
            BypassOptionsPanel.SuspendLayout();
            SinglePrehungOptionsPanel.SuspendLayout();
            DoublePrehungOptionsPanel.SuspendLayout();
            SingleExteriorPrehungOptionsPanel.SuspendLayout();

            isLoading = true;
            NotesTextBox.Text = door.InstallNotes;
            // The door's position in the job's list decides whether a Next button and a previous
            // door to copy from exist.
            int i = job.Doors.IndexOf(door);
            // Hides Next on the last door. For example, with 4 doors the door at index 3 gives 3 +
            // 1 >= 4.
            if (i + 1 >= job.Doors.Count)
            {
                NextDoorButton.Visible = false;
            }
            // A door counts as not yet specified when Shorten is zero or it has no hinge radius.
            // Such a door copies specs from the door before it. The first door has no predecessor
            // and keeps its own values.
            if (door.Shorten == 0 || door.HingeRadius == null || door.HingeRadius.Length == 0)
            {
                if (i > 0)
                {
                    door.CopySpecsFrom((Door)job.Doors[i - 1]);
                }
            }
            // Guarantees a measurements object, so later code can use it without a null check.
            if (door.Measurements == null)
            {
                door.Measurements = new DoorMeasurements();
            }
            StyleLabel.Text = door.Style;

            // Hinge backsets for the double swing panel. A family that is null or not an Entry
            // family gets "None" plus 1 to 21; an Entry family gets 1 to 22 and no "None". Both
            // lists hold 22 entries.
            ArrayList hingeBacksets = new ArrayList();
            if (door.Family == null || !door.Family.Contains("Entry"))
            {
                hingeBacksets.Add("None");
                for (int c = 1; c <= 21; c++)
                {
                    hingeBacksets.Add(c.ToString());
                }
            }
            else
            {
                for (int c = 1; c <= 22; c++)
                {
                    hingeBacksets.Add(c.ToString());
                }
            }

            // Fills and shows the panel for the door's system. Only the double swing branch uses
            // the backset list.
            InitializePanel(hingeBacksets);


            if (door.RoomLocation != null)
            {
                RoomComboBox.Text = door.RoomLocation;
            }
            if (door.System != null)
            {
                DoorSystemValueLabel.Text = door.System;
            }
            // Shows "Last, First" only when a last name exists. A first name on its own leaves the
            // label empty.
            if (job.CustomerLastName != null && job.CustomerLastName.Length > 0)
                CustomerValueLabel.Text = job.CustomerLastName + ", " + job.CustomerFirstName;
            else
                CustomerValueLabel.Text = "";

            // For example, opening number "3" in a 7-door job shows "3 of 7".
            DoorNumberLabel.Text = door.OpeningNumber + " of " + job.Doors.Count;

            // The template must exist and be positioned before canPreview is set, and
            // DrawPreviewDoor runs only after canPreview becomes true.
            SelectDoorTemplate();
            UpdateImagePosition();
            canPreview = true;

            DrawPreviewDoor();
            isLoading = false;

            // Matches the SuspendLayout calls at the start of Load.
            this.ResumeLayout();
            DoubleSwingOptionsPanel.ResumeLayout();
            PocketOptionsPanel.ResumeLayout();
            BypassOptionsPanel.ResumeLayout();
            SinglePrehungOptionsPanel.ResumeLayout();
            DoublePrehungOptionsPanel.ResumeLayout();
            SingleExteriorPrehungOptionsPanel.ResumeLayout();
        }

        /// <summary>
        /// Picks exactly one panel initializer. "Double Swing", "Pocket", "Double Prehung" and
        /// "Single Ext. Prehung" are matched by exact name. Barn door and single fire prehung are
        /// matched by the DoorSystem type. Any system not matched falls through to the
        /// bypass/bifold panel.
        /// </summary>
        private void InitializePanel(ArrayList hingeBacksets)
        {
            DoorSystem system = new DoorSystem(door.System);
            string doorSystem = door.System;
            if (doorSystem == "Double Swing")
            {
                InitializeDoubleSwingPanel(hingeBacksets);
            }
            else if (doorSystem == "Pocket")
            {
                InitializePocketPanel();
            }
            else if (system.Type == DoorSystemType.BarnDoor)
            {
                InitializeBarnDoorPocketPanel();
            }
            else if (system.Type == DoorSystemType.SingleFirePrehung)
            {
                InitializeSinglePrehungPanel();
            }
            else if (doorSystem == "Double Prehung")
            {
                InitializeDoublePrehungPanel();
            }
            else if (doorSystem == "Single Ext. Prehung")
            {
                InitializeSingleExteriorPrehungPanel();
            }
            else
            {
                InitializeBypassBifoldsPanel();
            }
        }

        /// <summary>
        /// Shows only the bypass panel and moves it to the same point the other panels use, so all
        /// the panels share one place on the page. This is the only initializer here that also
        /// fills the door system list.
        /// </summary>
        private void InitializeBypassBifoldsPanel()
        {
            DoubleSwingOptionsPanel.Visible = false;
            PocketOptionsPanel.Visible = false;
            BypassOptionsPanel.Visible = true;
            SinglePrehungOptionsPanel.Visible = false;
            DoublePrehungOptionsPanel.Visible = false;
            SingleExteriorPrehungOptionsPanel.Visible = false;


            this.BypassOptionsPanel.Location = new System.Drawing.Point(325, 170);

            PopulateComboBox(RoomComboBox, ROOM_FILE);
            PopulateComboBox(DoorSystemComboBox, SYSTEM_FILE);

            PopulateComboBox(BypassTrackComboBox, TRACK_FILE);

            // Bypass systems get the bypass door counts and a bore choice. Every other system that
            // reaches this method gets the bifold door counts, and the bore controls are hidden.
            if (door.System.Contains("Bypass"))
            {
                PopulateComboBox(BypassNumDoorsComboBox, BYPASS_DOORS_FILE);
                BypassBoresLabel.Visible = true;
                BypassBoresComboBox.Visible = true;
                BypassBoresComboBox.Items.Clear();

                BypassBoresComboBox.Items.Add("Rectangular");
                BypassBoresComboBox.Items.Add("Standard");
                BypassBoresComboBox.Items.Add("None");
            }
            else
            {
                BypassBoresLabel.Visible = false;
                BypassBoresComboBox.Visible = false;
                PopulateComboBox(BypassNumDoorsComboBox, BIFOLD_DOORS_FILE);
            }

            // Groups the slab length into the standard height used to look up thicknesses. Up to
            // 80 gives 80, above 80 and below 85 gives 84, and 85 or more gives 96. For example,
            // 82 becomes 84, and exactly 80 stays 80.
            double height = 80;
            if (door.SlabLength > 80 && door.SlabLength < 85)
            {
                height = 84;
            }
            else if (door.SlabLength >= 85)
            {
                height = 96;
            }

            // The thickness choices depend on the door's core, style and height group, as returned
            // by the DataLayer singleton.
            ArrayList thicknesses = DataLayer.GetInstance().GetDoorThicknesses(door.CoreID, door.StyleID, height);

            PopulateComboBoxFromArrayList(BypassThicknessComboBox, thicknesses);

            if (door.Track != null)
                BypassTrackComboBox.Text = door.Track;
            if (door.NumDoors > 0)
                BypassNumDoorsComboBox.Text = door.NumDoors.ToString();
            // Formatted with ".###" so it matches the DataLayer strings. For example, 1.375 gives
            // "1.375" and 1.0 gives "1". A thickness with no matching item is not selected.
            if (door.Thickness > 0)
                BypassThicknessComboBox.SelectedItem = door.Thickness.ToString(".###");

            // The saved bore type is only restored for bypass doors, because the bore controls are
            // hidden for other systems.
            if (door.System.Contains("Bypass") && door.LocksetBoring != null)
            {
                BypassBoresComboBox.Text = door.LocksetBoring;
            }
        }

        /// <summary>
        /// The exterior prehung panel offers mostly fixed one-item lists: 1.75 thickness, 3 hinges,
        /// a square radius, size 4 hinges and primed jambs. Only swing and handle options come from
        /// files, and each list is cleared first so re-entering the page does not duplicate items.
        /// </summary>
        private void InitializeSingleExteriorPrehungPanel()
        {
            DoubleSwingOptionsPanel.Visible = false;
            PocketOptionsPanel.Visible = false;
            SinglePrehungOptionsPanel.Visible = false;
            BypassOptionsPanel.Visible = false;
            DoublePrehungOptionsPanel.Visible = false;
            this.SingleExteriorPrehungOptionsPanel.Location = new System.Drawing.Point(325, 170);
            SingleExteriorPrehungOptionsPanel.Visible = true;

            PopulateComboBox(SingleExtPrehungSwingComboBox, SWING_FILE);

            SingleExtPrehungThicknessComboBox.Items.Clear();
            SingleExtPrehungThicknessComboBox.Items.Add("1.75");

            SingleExtPrehungHingeQuantityComboBox.Items.Clear();
            SingleExtPrehungHingeQuantityComboBox.Items.Add("3");

            SingleExtPrehungHingeRadiusComboBox.Items.Clear();
            SingleExtPrehungHingeRadiusComboBox.Items.Add("Square");

            SingleExtPrehungHingeSizeComboBox.Items.Clear();
            SingleExtPrehungHingeSizeComboBox.Items.Add("4");

            SingleExtPrehungJambTypeComboBox.Items.Clear();
            SingleExtPrehungJambTypeComboBox.Items.Add("Primed");

            SingleExtPrehungJambWidthComboBox.Items.Clear();
            SingleExtPrehungJambWidthComboBox.Items.Add("4.5625");
            SingleExtPrehungJambWidthComboBox.Items.Add("6.5625");

            SingleExtPrehungSwingDirectionComboBox.Items.Clear();
            SingleExtPrehungSwingDirectionComboBox.Items.Add("Outward");
            SingleExtPrehungSwingDirectionComboBox.Items.Add("Inward");

            PopulateComboBox(SingleExtPrehungHandleOptionsComboBox, HANDLE_OPTIONS_FILE);

            // Selected without a guard, unlike the other fields. A swing value that is not in the
            // file's list leaves nothing selected.
            SingleExtPrehungSwingComboBox.SelectedItem = door.Swing;
            if (door.Thickness > 0)
                SingleExtPrehungThicknessComboBox.SelectedItem = door.Thickness.ToString();
            if (door.HingesPerDoor > 0)
            {
                SingleExtPrehungHingeQuantityComboBox.SelectedItem = door.HingesPerDoor.ToString();
            }
            if (door.HingeRadius != null && door.HingeRadius.Length > 0)
                SingleExtPrehungHingeRadiusComboBox.SelectedItem = door.HingeRadius;
            if (door.HingeSize > 0)
                SingleExtPrehungHingeSizeComboBox.SelectedItem = door.HingeSize.ToString();
            if (door.PrehungJambFamily != null && door.PrehungJambFamily.Length > 0)
                SingleExtPrehungJambTypeComboBox.SelectedItem = door.PrehungJambFamily;

            if (door.LocksetBoring != null && door.LocksetBoring.Length > 0)
            {
                SingleExtPrehungHandleOptionsComboBox.SelectedItem = door.LocksetBoring;
            }

            if (door.PrehungJambWidth > 0)
            {
                // The width's default string must equal "4.5625" or "6.5625" to be selected.
                SingleExtPrehungJambWidthComboBox.SelectedItem = door.PrehungJambWidth.ToString();

            }

            // The saved direction is restored only when it is non-empty; it selects only if it is
            // "Outward" or "Inward".
            if (door.EntryGlassSwingDirection != null && door.EntryGlassSwingDirection.Length > 0)
            {
                SingleExtPrehungSwingDirectionComboBox.SelectedItem = door.EntryGlassSwingDirection;
            }


        }

        /// <summary>
        /// Shows only the double prehung panel at the shared position and fills its lists. Hinge,
        /// lockset and swing lists come from files or helpers, while stop, jamb, open direction,
        /// weather strip and sill lists are fixed. It then selects each value stored on the door.
        /// </summary>
        private void InitializeDoublePrehungPanel()
        {
            DoubleSwingOptionsPanel.Visible = false;
            PocketOptionsPanel.Visible = false;
            SinglePrehungOptionsPanel.Visible = false;
            BypassOptionsPanel.Visible = false;
            DoublePrehungOptionsPanel.Location = new System.Drawing.Point(325, 170);
            DoublePrehungOptionsPanel.Visible = true;
            SingleExteriorPrehungOptionsPanel.Visible = false;

            PopulateComboBox(RoomComboBox, ROOM_FILE);

            // The helpers below append to their boxes, so this relies on each box starting empty
            // when the page loads.
            PopulateHingeRadiusComboBox(DoublePrehungHingeRadiusComboBox);
            PopulateComboBox(DoublePrehungHingeSizeComboBox, HINGE_SIZE_FILE);
            PopulateComboBox(DoublePrehungHingeQuantityComboBox, HINGES_FILE);
            PopulateComboBox(DoublePrehungLocksetComboBox, HANDLE_OPTIONS_FILE);

            PopulateComboBox(DoublePrehungSwingComboBox, SWING_FILE);
            // This can set door.MirrorSide to "None" for doors without a side, before the saved
            // side is restored below.
            PopulateMirrorSideComboBox(DoublePrehungMirrorSideComboBox, DoublePrehungMirrorSideLabel);

            DoublePrehungDoorStopComboBox.Items.Clear();
            DoublePrehungDoorStopComboBox.Items.Add("Colonial");
            DoublePrehungDoorStopComboBox.Items.Add("Bull Nose");

            DoublePrehungJambTypeComboBox.Items.Clear();
            DoublePrehungJambTypeComboBox.Items.Add("Primed");
            DoublePrehungJambTypeComboBox.Items.Add("Pine");

            // Wood families get three extra jamb species on top of Primed and Pine.
            if (door.Family.Contains("Wood"))
            {
                DoublePrehungJambTypeComboBox.Items.Add("Maple");
                DoublePrehungJambTypeComboBox.Items.Add("Alder");
                DoublePrehungJambTypeComboBox.Items.Add("Oak");
            }
            // Same height grouping as the bypass panel: 80, 84 or 96 depending on slab length,
            // used for the thickness lookup.
            double height = 80;
            if (door.SlabLength > 80 && door.SlabLength < 85)
            {
                height = 84;
            }
            else if (door.SlabLength >= 85)
            {
                height = 96;
            }

            ArrayList thicknesses = DataLayer.GetInstance().GetDoorThicknesses(door.CoreID, door.StyleID, height);

            PopulateComboBoxFromArrayList(DoublePrehungThicknessComboBox, thicknesses);

            // The fixed lists go through the same helper, so they are appended as strings in the
            // order given.
            ArrayList opendirs = new ArrayList();
            opendirs.Add("In");
            opendirs.Add("Out");
            PopulateComboBoxFromArrayList(DoublePrehungOpenDirectionComboBox, opendirs);

            ArrayList strippings = new ArrayList();
            strippings.Add("None");
            strippings.Add("White");
            strippings.Add("Bronze");
            PopulateComboBoxFromArrayList(DoublePrehungWeatherStripComboBox, strippings);

            ArrayList sillFinishes = new ArrayList();
            sillFinishes.Add("None");
            sillFinishes.Add("Bronze");
            sillFinishes.Add("Milled");
            PopulateComboBoxFromArrayList(DoublePrehungSillFinishComboBox, sillFinishes);

            // Formatted with ".###" to match the strings from DataLayer, as in the bypass panel.
            if (door.Thickness > 0)
                DoublePrehungThicknessComboBox.SelectedItem = door.Thickness.ToString(".###");
            // "None" is skipped because it marks a door with no mirror side, and that box is then
            // hidden.
            if (door.MirrorSide != null && door.MirrorSide != "None")
                DoublePrehungMirrorSideComboBox.SelectedItem = door.MirrorSide;
            if (door.Swing != null)
                DoublePrehungSwingComboBox.SelectedItem = door.Swing;
            if (door.LocksetBoring != null)
                DoublePrehungLocksetComboBox.SelectedItem = door.LocksetBoring;
            // Written unconditionally, so a door with no jamb width shows "0".
            DoublePrehungJambWidthTextBox.Text = door.PrehungJambWidth.ToString();
            if (door.PrehungJambFamily != null)
                DoublePrehungJambTypeComboBox.SelectedItem = door.PrehungJambFamily;

            if (door.PrehungStopType != null)
                DoublePrehungDoorStopComboBox.SelectedItem = door.PrehungStopType;
            if (door.HingeSize > 0)
                DoublePrehungHingeSizeComboBox.SelectedItem = door.HingeSize.ToString();
            if (door.HingeRadius != null)
                DoublePrehungHingeRadiusComboBox.SelectedItem = door.HingeRadius;
            if (door.HingesPerDoor > 0)
            {
                DoublePrehungHingeQuantityComboBox.SelectedItem = door.HingesPerDoor.ToString();
            }

            // The checkboxes copy the door's astragal, flush bolt and ball catch flags directly.
            DoublePrehungAstragalCheckBox.Checked = door.Tastragal;
            DoublePrehungMortiseBoltsCheckBox.Checked = door.FlushBolt;
            DoublePrehungBallcatchesCheckBox.Checked = door.BallCatches;
            // The jamb paint box is ticked only when the door's second paint text contains "Jamb
            // Paint". A null value counts as unticked.
            if (door.SecondPaint == null)
                DblPrePaintJambCheckBox.Checked = false;
            else
                DblPrePaintJambCheckBox.Checked = door.SecondPaint.Contains("Jamb Paint");

            // The open direction, sill finish and weather stripping are each restored only when
            // stored. Each selects only if it equals one of the fixed items added above.
            if (door.PrehungOpenDirection != null)
                DoublePrehungOpenDirectionComboBox.SelectedItem = door.PrehungOpenDirection;

            if (door.SillFinish != null)
                DoublePrehungSillFinishComboBox.SelectedItem = door.SillFinish;

            if (door.WeatherStripping != null)
                DoublePrehungWeatherStripComboBox.SelectedItem = door.WeatherStripping;


        }
    }
}
