/*
 * Provides one editable row of a door order, bound to a single Door. Its combo boxes are filled
 * from DataLayer catalog lists, and their change handlers write each choice back to the door,
 * reprice it and save the job. PopulateValues copies the door into the controls with isLoading
 * raised, filling each dependent list before selecting in it. A user change runs down the chain of
 * family, style, system and core, and of hardware, finish and function. Each handler rebuilds the
 * lists that depend on it, zeroes ids those lists no longer hold through InvalidateNonexistingIDs,
 * and reselects what survives. UpdateDoorPrice and UpdateHardwarePrice compute prices unless an
 * override flag is set, UpdateMeasureButtonAppearance refreshes the measure light after most
 * changes, and moving, resizing, copying and price hovers are passed to the container as events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevAge.Windows.Forms;
using IxleTec.Models;
using IxleTec.Persistence;
using IxleTec.Validation;

namespace IxleTec.UserControls
{
    /// <summary>
    /// One row of the order screen, bound to a single Door. Every user change is written to the
    /// door, reprices it where needed and saves the job. Container-level effects such as moving,
    /// resizing, copying and totals are raised as events. isLoading suppresses most change handlers
    /// while the control fills its own lists.
    /// </summary>
    public class OrderLineItem : UserControl
    {
        /// <summary>
        /// The constructor sorts this array alphabetically in place. The room choices actually
        /// shown in RoomLocationComboBox come from RoomTypes.List().
        /// </summary>
        private string[] rooms = new string[] {
            "Entry Door", "Garage","Utility","Kitchen","Pantry","Family","Laundry","Coat Closet",
            "Linen","Water","Furnace","Storage","Hall Bath","Master","Master Bath","Master Closet","Den","Den Closet","Office",
            "Office Closet","Bed 1","Closet","Bed 2","Bed Closet","Bed 3","Bed 4","Bed 5","Bath 2","Bath 3",
            "Hall","Entry closet","Guest","Library","Up Stairs","Basement","Double Doors","Custom"
        };
        /// <summary>
        /// Used in two ways. It is the lockset boring value given to pocket systems, and it is the
        /// word HingeComboBox_SelectedIndexChanged looks for in item text such as "3 Standard" to
        /// set HingesMatchLockset to false.
        /// </summary>
        private const string STANDARD_LOCKSET_BORING = "Standard";
        /// <summary>
        /// The owning container. Its Job is what most saves write, its LineItems count decides
        /// whether a style change asks before repricing, and RemoveLineItem is called on it when
        /// the row is deleted.
        /// </summary>
        private OrderLineItemContainer parent;
        /// <summary>
        /// Supplies the exterior default values and decides whether the main hardware function and
        /// rosette pickers are visible after a system change.
        /// </summary>
        private OrderLineItemController controller;
        /// <summary>
        /// The door this row edits. Handlers write into it directly as each control changes, with
        /// no staging copy, so a change is on the door before the save that follows it.
        /// </summary>
        private Door door;
        /// <summary>
        /// Toggled by MoreHardwareButton and exposed read-only through IsHardwareExpanded. It
        /// starts false, which matches the 74-pixel collapsed height set in the constructor.
        /// </summary>
        private bool addlHardwareExpanded;
        /// <summary>
        /// While true, most SelectedIndexChanged handlers return without touching the door, so
        /// filling the combos does not write back or save. The hinge, handing, second paint and
        /// opening height handlers do not check it.
        /// </summary>
        private bool isLoading;
        /// <summary>
        /// The price box that last received focus. FieldTimeoutTimer_Tick moves focus on from this
        /// control, so each Enter handler must set it before the timer is enabled.
        /// </summary>
        private Control currentField;
        /// <summary>
        /// Counts FieldTimeoutTimer ticks, one per 1000 ms, since focus entered a price field or
        /// the last key press in it.
        /// </summary>
        private int fieldTimeCounter;
        private bool updatingStyles;
        /// <summary>
        /// When false, UpdateDoorPrice returns without doing anything. Only the style handler
        /// clears it, and it sets it back to true before returning.
        /// </summary>
        private bool reprice;
        /// <summary>
        /// Set when style, core or height changes on a measured door. Cleared only after
        /// DoorRevalidater runs, or when a system change discards the measurement.
        /// </summary>
        private bool revalidationIsNeeded;
        /// <summary>
        /// The door system index captured on mouse enter. It detects a "change" that picked the
        /// same entry and is the value restored on cancel.
        /// </summary>
        private int previousSystemIndex;
        /// <summary>
        /// Owns FieldTimeoutTimer, which InitializeComponent creates with this container, so
        /// Dispose releases the timer through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox RoomLocationComboBox;
        private System.Windows.Forms.ComboBox DoorSystemComboBox;
        private System.Windows.Forms.ComboBox DoorStyleComboBox;
        private System.Windows.Forms.ComboBox CoreComboBox;
        private System.Windows.Forms.ComboBox PaintComboBox;
        private System.Windows.Forms.ComboBox HingeComboBox;
        private System.Windows.Forms.Label LineItemOpeningNumberLabel;
        private System.Windows.Forms.PictureBox MoveUpPictureBox;
        private System.Windows.Forms.PictureBox MoveDownPictureBox;
        private System.Windows.Forms.Button InlineMeasureButton;
        private System.Windows.Forms.TextBox PriceTextBox;
        private System.Windows.Forms.ComboBox HardwareComboBox;
        private System.Windows.Forms.Label LienItemHardwareLabel;
        private System.Windows.Forms.Label HardwareFinishLineItemLabel;
        private System.Windows.Forms.ComboBox HardwareFinishComboBox;
        /// <summary>
        /// A check box, hidden in the designer, that UpdateMatchingHingeComboBox sets from
        /// door.HingesMatchLockset. The hinge text chosen in HingeComboBox is what writes that
        /// value back to the door.
        /// </summary>
        private System.Windows.Forms.CheckBox MatchingHingeComboBox;
        private System.Windows.Forms.Label PriceLabel;
        private System.Windows.Forms.TextBox HardwarePriceTextBox;
        private System.Windows.Forms.Button DeleteItemButton;
        private System.Windows.Forms.Button ItemNotesButton;
        private System.Windows.Forms.ComboBox FamilyComboBox;
        private System.Windows.Forms.Button AddHardwareButton;
        private System.Windows.Forms.ListBox HardwareListBox;
        private System.Windows.Forms.Button DeleteHardwareButton;
        private System.Windows.Forms.Button MoreHardwareButton;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox LaborPriceTextBox;
        private System.Windows.Forms.Label HardwareFunctionLabel;
        private System.Windows.Forms.ComboBox HardwareFunctionComboBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox OpeningHeightComboBox;
        private System.Windows.Forms.ComboBox GlassInsertComboBox;
        private System.Windows.Forms.Label GlassInsertLabel;
        private System.Windows.Forms.Button CopyValuesButton;
        private System.Windows.Forms.GroupBox AdditionalHardwareGroupBox;
        private System.Windows.Forms.ComboBox ExtraHardwareFinishComboBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox HardwareNameComboBox;
        private System.Windows.Forms.ComboBox HardwareTypeComboBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer FieldTimeoutTimer;
        private System.Windows.Forms.Label HandingLabel;
        private System.Windows.Forms.ComboBox HandingComboBox;
        /// <summary>
        /// Hidden in the designer. Its handler writes door.Tastragal only outside loading, and
        /// PopulateValues sets its state from the door.
        /// </summary>
        private System.Windows.Forms.CheckBox TastragalCheckbox;
        private System.Windows.Forms.ComboBox ExtraHardwareFunctionComboBox;
        private System.Windows.Forms.Label ExtraHardwareFunctionLabel;
        private System.Windows.Forms.ComboBox ExtraHardwareHandingComboBox;
        private System.Windows.Forms.Label ExtraHardwareHandingLabel;
        private System.Windows.Forms.ComboBox TextureComboBox;
        private System.Windows.Forms.Label TextureLabel;
        private System.Windows.Forms.ComboBox SecondPaintComboBox;
        private System.Windows.Forms.Label SecondPaintLabel;
        /// <summary>
        /// Hidden in the designer. Its click saves the job and then runs MeasureValidator on this
        /// row's door.
        /// </summary>
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label RosetteLabel;
        private System.Windows.Forms.ComboBox RosetteComboBox;
        private System.Windows.Forms.ComboBox ExtraHardwareRosetteComboBox;
        private System.Windows.Forms.Label ExtraHardwareRosetteLabel;
        /// <summary>
        /// Shows "?". A click raises ShowPriceHover with the door and a point relative to this row.
        /// </summary>
        private DevAge.Windows.Forms.LinkLabel DoorPriceLinkLabel;
        private System.Windows.Forms.Label PanelLabel;
        private System.Windows.Forms.ComboBox PanelComboBox;
        private System.Windows.Forms.Label StickingLabel;
        private System.Windows.Forms.ComboBox StickingComboBox;
        private System.Windows.Forms.Label ThicknessLabel;
        private System.Windows.Forms.ComboBox ThicknessComboBox;
        private System.Windows.Forms.Label HingeSizeLabel;
        private System.Windows.Forms.ComboBox HingeSizeComboBox;
        /// <summary>
        /// Both move events carry the door, not the row, in MoveEventArgs. The container decides
        /// the new order and shows or hides the arrows through HideUpArrow, HideDownArrow and
        /// ShowArrows.
        /// </summary>
        public event MoveUpEventHandler MoveUp;
        public event MoveDownEventHandler MoveDown;
        /// <summary>
        /// Raised by MoreHardwareButton_Click after the expanded flag flips, so the listener can
        /// read IsHardwareExpanded and size the row.
        /// </summary>
        public event ResizeLineEventHandler ResizeLine;
        /// <summary>
        /// Raised after the door, hardware or labor price changes outside loading. OnUpdatePrice
        /// saves the job before notifying listeners.
        /// </summary>
        public event UpdatePriceEventHandler UpdatePrice;
        /// <summary>
        /// Raised after a style or main hardware change and after a delete, so the container can
        /// react to the changed line list or totals.
        /// </summary>
        public event UpdateStyleEventHandler UpdateStyle;
        public event CopyLineValuesEventHandler CopyLineValues;
        /// <summary>
        /// Raised by every call to UpdateMeasureButtonAppearance. Because that runs after most
        /// edits, this event fires far more often than the others.
        /// </summary>
        public event StatusUpdateEventHandler UpdateStatus;
        public event ShowPriceHoverEventHandler ShowPriceHover;
        
        /// <summary>
        /// Does not call InitializeComponent, so an instance made this way has no child controls,
        /// door, parent or controller.
        /// </summary>
        protected OrderLineItem()
        {
        }

        /// <summary>
        /// isLoading stays true through construction, so change handlers raised while the lists are
        /// filled do not save. InitializeComponent must run before any control is touched. Height
        /// 74 shows the collapsed row, while the designer size of 200 includes the additional
        /// hardware area.
        /// </summary>
        public OrderLineItem(Door door, OrderLineItemContainer parent, Color backgoundColor,
            OrderLineItemController controller)
        {
            // Raised before InitializeComponent and PopulateValues so that no change handler
            // reached during setup writes back to the door or saves.
            isLoading = true;
            Array.Sort(rooms);
            InitializeComponent();
            this.controller = controller;
            // A bool field starts false, and UpdateDoorPrice returns at once while reprice is
            // false. Without this line, this row would never reprice until a style change set the
            // flag back to true.
            reprice = true;
            // The door and parent must be set before PopulateValues, which reads the door
            // throughout and reaches parent.Job through the saves in unguarded handlers.
            this.door = door;
            this.parent = parent;
            Height = 74;
            BackColor = backgoundColor;
            SetControlStyles();
            // Runs with isLoading already true. PopulateValues restores the value it saved, which
            // is true, so loading ends only on the next line.
            PopulateValues();
            isLoading = false;
        }

        /// <summary>
        /// DoubleBuffer only takes effect together with UserPaint and AllPaintingInWmPaint.
        /// Together they paint off-screen and reduce flicker while many controls change at once.
        /// </summary>
        private void SetControlStyles()
        {
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
        }

        /// <summary>
        /// Lets the container suppress this row's change handlers during bulk updates.
        /// </summary>
        public bool IsLoading
        {
            get { return isLoading; }
            set { isLoading = value; }
        }

        public bool UpdatingStyles
        {
            get { return updatingStyles; }
            set { updatingStyles = value; }
        }

        /// <summary>
        /// Applies type defaults after a family change. Non-exterior doors get a 1.375 thickness
        /// and a 3.5 hinge, exterior defaults come from the controller, and pocket systems always
        /// get standard lockset boring.
        /// </summary>
        private void DefaultDoorValuesOnType()
        {
            // Called from the family handler after door.Family is written, so IsExterior sees the
            // new family.
            if (!door.IsExterior())
            {
                SetNonExteriorDefaultDoorValues();
            }
            else
            {
                SetExteriorDefaultDoorValues();
            }
            // A DoorSystem is built from the system text on each call so that its Type can be
            // compared. Only a pocket system changes the lockset boring here.
            DoorSystem system = new DoorSystem(door.System);
            if (system.Type == DoorSystemType.Pocket)
            {
                // Overrides any lockset boring set earlier, including "Deadbolt" or "None" from
                // the hardware handlers.
                door.LocksetBoring = STANDARD_LOCKSET_BORING;
            }
            SetSelectedDouble(ThicknessComboBox, door.Thickness);
        }
      
        /// <summary>
        /// After the controller runs, both combos are synced to whatever thickness and hinge size
        /// the door then holds.
        /// </summary>
        private void SetExteriorDefaultDoorValues()
        {
            controller.InitializeExteriorDefaultValues();
            SetSelectedDouble(ThicknessComboBox, door.Thickness);
            SetSelectedDouble(HingeSizeComboBox, door.HingeSize);
        }

        /// <summary>
        /// Fixed interior defaults. If the thickness or hinge size list has no item equal to the
        /// value, that combo keeps its previous selection, because SetSelectedDouble selects only
        /// an exact match.
        /// </summary>
        private void SetNonExteriorDefaultDoorValues()
        {
            door.Thickness = 1.375;
            door.HingeSize = 3.5;
            SetSelectedDouble(ThicknessComboBox, door.Thickness);
            SetSelectedDouble(HingeSizeComboBox, door.HingeSize);
        }

        /// <summary>
        /// Copies the door into every control. isLoading is saved and restored, so this works from
        /// the constructor, where it is already true, and from later calls, where it is false. Each
        /// list is filled before its SetSelectedItem call, because selection searches the current
        /// Items. Style depends on family, system on style, and hardware finish, function and
        /// rosette on hardware.
        /// </summary>
        public void PopulateValues()
        {
            bool savedIsLoading = isLoading;
            isLoading = true;
            // Runs first, before Family, System, Style and the other text fields are read by the
            // steps below.
            door.UpdateDoorNames();
            // Visibility of the glass insert picker depends only on whether the family text
            // contains "Glass".
            UpdateGlassInsertVisibility();
            PopulateRoomLocationComboBox(RoomLocationComboBox);
            // The style list is filtered by family id and the system list by style id. This is the
            // same dependency order the change handlers follow when they rebuild these lists.
            PopulateStyleComboBoxFromDatabase(door.FamilyID);
            PopulateSystemComboBoxFromDatabase(door.StyleID);
            PopulateFamilyComboBoxFromDatabase();
            PopulateCoreComboBoxFromDatabase(door.FamilyID, door.StyleID);
            PopulatePaintComboBoxFromDatabase(door.FamilyID);
            // The main hardware list is filtered by the door's system id. The finish, function and
            // rosette lists after it are filtered by the door's hardware id.
            PopulateHardwareComboBoxFromDatabase(door.SystemID);
            // With a single finish this auto-selects it. While isLoading is true the finish
            // handler returns at once, so the door is not written, and SetSelectedItem below
            // reselects by the stored id.
            PopulateHardwareFinishComboBoxFromDatabase(door.HardwareID);
            PopulateHardwareFunctionComboBoxFromDatabase(door.HardwareID);
            // A missing rosette id falls back to the first rosette on screen. Its handler is
            // skipped while loading, so door.HardwareRosetteID keeps its stored value.
            PopulateHardwareRosetteComboBoxFromDatabase(door.HardwareID, door.HardwareRosetteID);
            // Uses the two-argument overload, which maps the door's slab length to the closest
            // catalog length before asking for thicknesses.
            PopulateThicknessComboBox(door.StyleID, door.CoreID);
            // The hinge list depends on the system text and, for swing and prehung systems, on
            // whether the door is measured.
            PopulateHingeComboBox(door.System);
            // Also clears the additional hardware name and finish lists, so any partial choice
            // left in that area is dropped when the row is repopulated.
            PopulateHardwareTypesComboBoxFromDatabase();
            PopulateGlassInsertComboBoxFromDatabase(door.StyleID);
            UpdateLineItemOpeningNumberLabel();
            UpdateRoomLocationComboBox();
            UpdateMatchingHingeComboBox();
            // Selections are applied only after every list is filled. An id missing from its list
            // leaves that combo with no selection and does not raise an error.
            SetSelectedItem(DoorStyleComboBox, door.StyleID);
            SetSelectedItem(DoorSystemComboBox, door.SystemID);
            SetSelectedItem(FamilyComboBox, door.FamilyID);
            SetSelectedItem(CoreComboBox, door.CoreID);
            SetSelectedItem(PaintComboBox, door.PaintID);
            SetSelectedItem(HardwareComboBox, door.HardwareID);
            SetSelectedItem(HardwareFinishComboBox, door.HardwareFinishID);
            SetSelectedItem(HardwareFunctionComboBox, door.HardwareFunctionID);
            SetSelectedItem(RosetteComboBox, door.HardwareRosetteID);
            SetSelectedItem(GlassInsertComboBox, door.GlassInsertID);
            // Fills the sticking and panel lists for TruStile styles before their selections are
            // set below. For other styles it clears the door's sticking and panel values.
            HandleStickingAndPanel(door.StyleID);
            SetSelectedItem(StickingComboBox, door.StickingID);
            SetSelectedItem(PanelComboBox, door.PanelID);
            // HingeComboBox's handler has no isLoading guard, so this selection writes hinge count
            // and matching back to the door, rebuilds hinge hardware and saves.
            SetSelectedHinges(door.System, door.HingesPerDoor, door.HingesMatchLockset);
            // These boxes show the stored prices in "C" currency format. Any reprice done through
            // HandleStickingAndPanel above is already held in door.DoorPrice.
            UpdatePriceTextbox();
            UpdateHardwarePriceTextBox();
            UpdateLaborPriceTextBox();
            // A door with no handing id hides the handing box, and hiding resets the id to 0.
            DisplayHandingBoxIfNeeded(door.HardwareHandingID > 0);
            // The options shown depend on the family and system text, which are final at this
            // point.
            DisplayDoorOptionsIfNeeded();
            DisplayHingeSizeInfo();
            SetHandingValue();
            UpdateTastragalCheckbox();
            // The hinge size list is rebuilt from the system before the door's size is selected in
            // it.
            PopulateHingeSizeComboBox(door.System);
            SetSelectedDouble(HingeSizeComboBox, door.HingeSize);
            // UpdateHeightDropDown already ends with SetDoorHeightDropDown. The second call
            // reselects against the final list.
            UpdateHeightDropDown();
            SetDoorHeightDropDown();
            SetSelectedDouble(ThicknessComboBox, door.Thickness);
            // Runs after every value is in place, so the light and the specified state reflect the
            // fully loaded door.
            UpdateMeasureButtonAppearance();
            // Rebuilt last because the hinge selection above may have changed door.ExtraHardware
            // through UpdateHingeHardware.
            PopulateExtraHardwareBox();
            UpdatePriceColors();
            isLoading = savedIsLoading;
        }

        private void UpdateLineItemOpeningNumberLabel()
        {
            LineItemOpeningNumberLabel.Text = door.OpeningNumber;
        }

        private void UpdateRoomLocationComboBox()
        {
            RoomLocationComboBox.Text = door.RoomLocation;
        }

        private void UpdateMatchingHingeComboBox()
        {
            MatchingHingeComboBox.Checked = door.HingesMatchLockset;
        }

        private void UpdateTastragalCheckbox()
        {
            TastragalCheckbox.Checked = door.Tastragal;
        }

        private void UpdateLaborPriceTextBox()
        {
            // The "C" text written here is what LaborPriceTextBox_Leave parses back with
            // NumberStyles.Currency.
            LaborPriceTextBox.Text = door.LaborPrice.ToString("C");
        }

        private void UpdateHardwarePriceTextBox()
        {
            HardwarePriceTextBox.Text = door.HardwarePrice.ToString("C");
        }

        private void UpdatePriceTextbox()
        {
            PriceTextBox.Text = door.DoorPrice.ToString("C");
        }

        private void UpdatePriceColors()
        {
            UpdateDoorPriceColor();
            UpdateHardwarePriceColor();
        }

        private void UpdateHardwarePriceColor()
        {
            // Blue marks a manually entered hardware price. Any change of main hardware, finish or
            // function clears that override again.
            if (door.HardwarePriceOverride)
            {
                HardwarePriceTextBox.ForeColor = Color.Blue;
            }
            else
            {
                HardwarePriceTextBox.ForeColor = Color.Black;
            }
        }

        private void UpdateDoorPriceColor()
        {
            // Blue marks a manually entered door price. The style, system, core, paint, glass,
            // sticking and panel handlers each clear that override.
            if (door.DoorPriceOverride)
            {
                PriceTextBox.ForeColor = Color.Blue;
            }
            else
            {
                PriceTextBox.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Recomputes Specified and picks the light. A measured and valid door shows on, measured
        /// but invalid shows invalid, specified shows mid, and anything else shows off. It is
        /// called after almost every change, so the light and the job's sales status track the
        /// door. OnStatusUpdate saves only when a listener is attached.
        /// </summary>
        private void UpdateMeasureButtonAppearance()
        {
            door.Specified = door.CheckIfDoorSpecified();
            // Measurement outranks specification. A measured door never shows the mid light, even
            // if it is no longer fully specified.
            if (door.IsMeasured && door.IsMeasureValid)
            {
                InlineMeasureButton.Image = Properties.Resources.button_on;
            }
            else if (door.IsMeasured && !door.IsMeasureValid)
            {
                InlineMeasureButton.Image = Properties.Resources.button_invalid;
            }
            else if (door.Specified)
            {
                InlineMeasureButton.Image = Properties.Resources.button_mid;
            }
            else
            {
                InlineMeasureButton.Image = Properties.Resources.button_off;
            }
            // Runs after the light is chosen, so the job's sales status is computed from the
            // Specified value just stored.
            door.UpdateParentJobSalesStatus();
            OnStatusUpdate(new EventArgs());
        }

        /// <summary>
        /// Rebuilds the list from door.ExtraHardware instead of editing it in place. Items that
        /// Door adds or removes itself, such as hinge entries from UpdateHingeHardware, therefore
        /// appear.
        /// </summary>
        public void PopulateExtraHardwareBox()
        {
            HardwareListBox.Items.Clear();
            foreach (ExtraHardware extraHardware in door.ExtraHardware)
            {
                HardwareListBox.Items.Add(extraHardware);
            }
        }

        /// <summary>
        /// Setting the door does not refresh the controls. PopulateValues reads the door into them.
        /// </summary>
        public Door Door
        {
            get { return door; }
            set { door = value; }
        }

        /// <summary>
        /// Reflects the last MoreHardwareButton toggle. It starts false.
        /// </summary>
        public bool IsHardwareExpanded
        {
            get { return addlHardwareExpanded; }
        }

        /// <summary>
        /// The label changes only when this is called. Changing door.OpeningNumber alone does not
        /// update it.
        /// </summary>
        public void Renumber()
        {
            LineItemOpeningNumberLabel.Text = door.OpeningNumber;
        }

        public void HideUpArrow()
        {
            MoveUpPictureBox.Visible = false;
        }

        public void HideDownArrow()
        {
            MoveDownPictureBox.Visible = false;
        }

        public void ShowArrows()
        {
            MoveUpPictureBox.Visible = true;
            MoveDownPictureBox.Visible = true;
        }

        public void HideCopyButton()
        {
            CopyValuesButton.Visible = false;
        }

        public void ShowCopyButton()
        {
            CopyValuesButton.Visible = true;
        }

        private void UpdateGlassInsertVisibility()
        {
            // Contains is case-sensitive. Hiding the picker changes only visibility, and
            // door.GlassInsertID is left as it is.
            if (door.Family != null && door.Family.Contains("Glass"))
            {
                GlassInsertLabel.Visible = true;
                GlassInsertComboBox.Visible = true;
            }
            else
            {
                GlassInsertLabel.Visible = false;
                GlassInsertComboBox.Visible = false;
            }
        }

        /// <summary>
        /// Handing ids map as 0 = None, 1 = Left and 2 = Right. Any other id leaves the current
        /// selection unchanged.
        /// </summary>
        private void SetHandingValue()
        {
            if (door.HardwareHandingID == 0)
            {
                // Setting SelectedItem to text the list lacks leaves the selection unchanged.
                // While the list holds only Left and Right, an id of 0 therefore selects nothing.
                HandingComboBox.SelectedItem = "None";
            }
            else if (door.HardwareHandingID == 1)
            {
                HandingComboBox.SelectedItem = "Left";
            }
            else if (door.HardwareHandingID == 2)
            {
                HandingComboBox.SelectedItem = "Right";
            }
        }

        /// <summary>
        /// The reverse of SetHandingValue. A null selection leaves the id untouched.
        /// </summary>
        private void GetHandingValue()
        {
            if (HandingComboBox.SelectedItem != null)
            {
                if (HandingComboBox.SelectedItem.ToString() == "None")
                {
                    door.HardwareHandingID = 0;
                }
                else if (HandingComboBox.SelectedItem.ToString() == "Left")
                {
                    door.HardwareHandingID = 1;
                }
                else if (HandingComboBox.SelectedItem.ToString() == "Right")
                {
                    door.HardwareHandingID = 2;
                }
            }
        }

        private void DisplayHandingBoxIfNeeded(bool shouldDisplay)
        {
            if (shouldDisplay)
            {
                DisplayHandingComboBox();
            }
            else
            {
                HideHandingComboBox();
            }
        }

        /// <summary>
        /// The visible list offers only Left and Right, so "None" cannot be chosen while handing
        /// applies.
        /// </summary>
        private void DisplayHandingComboBox()
        {
            HandingLabel.Visible = true;
            HandingComboBox.Visible = true;
            HandingComboBox.Items.Clear();
            HandingComboBox.Items.Add("Left");
            HandingComboBox.Items.Add("Right");
            // After Items.Clear nothing is selected, so a stored id of 1 or 2 reselects Left or
            // Right and an id of 0 leaves the box empty.
            SetHandingValue();
        }

        /// <summary>
        /// When hidden, the list holds only "None" and the id is forced to 0.
        /// InvalidateNonexistingIDs relies on this list to drop stale Left and Right ids.
        /// </summary>
        private void HideHandingComboBox()
        {
            HandingLabel.Visible = false;
            HandingComboBox.Visible = false;
            HandingComboBox.Items.Clear();
            HandingComboBox.Items.Add("None");
            // Zeroed before SetHandingValue so that "None", the only item, gets selected. That
            // selection raises HandingComboBox_SelectedIndexChanged, which reads 0 back into the
            // door.
            door.HardwareHandingID = 0;
            SetHandingValue();
        }

        /// <summary>
        /// An "Entry" family takes precedence over a "Prehung" system. Texture stays hidden in
        /// every case.
        /// </summary>
        private void DisplayDoorOptionsIfNeeded()
        {
            // Contains is case-sensitive on both texts. A null family falls through to the system
            // check, and a null system hides the options.
            if (door.Family != null && door.Family.Contains("Entry"))
            {
                DisplayEntryDoorOptions();
            }
            else if (door.System != null && door.System.Contains("Prehung"))
            {
                DisplayPrehungDoorOptions();
            }
            else
            {
                HideDoorOptions();
            }
        }

        /// <summary>
        /// Clears both second paint and texture, so neither affects price or specification once
        /// hidden.
        /// </summary>
        private void HideDoorOptions()
        {
            TextureLabel.Visible = false;
            TextureComboBox.Visible = false;
            SecondPaintLabel.Visible = false;
            SecondPaintComboBox.Visible = false;
            door.SecondPaintID = 0;
            door.SecondPaint = "";
            door.Texture = "";
            door.TextureID = 0;
        }

        /// <summary>
        /// Prehung keeps any second paint already on the door and clears only texture.
        /// </summary>
        private void DisplayPrehungDoorOptions()
        {
            TextureLabel.Visible = false;
            TextureComboBox.Visible = false;
            SecondPaintLabel.Visible = false;
            SecondPaintComboBox.Visible = false;
            door.Texture = "";
            door.TextureID = 0;
        }

        private void DisplayEntryDoorOptions()
        {
            TextureLabel.Visible = false;
            TextureComboBox.Visible = false;
            SecondPaintLabel.Visible = true;
            SecondPaintComboBox.Visible = true;
            // The second paint list is filtered by family. Selecting the stored id raises
            // IntPaintComboBox_SelectedIndexChanged whenever the selection changes, and that
            // handler has no isLoading guard, so it writes, saves and reprices even during
            // PopulateValues.
            PopulateSecondPaintComboBox(door.FamilyID);
            SetSelectedItem(SecondPaintComboBox, door.SecondPaintID);
        }

        /// <summary>
        /// Opens only for a measured door, as a modal dialog owned by the main page, and disposes
        /// the dialog once it closes.
        /// </summary>
        private void ShowPreviewDialogIfMeasured()
        {
            if (door.IsMeasured)
            {
                DoorPreviewDialog doorPreviewDialog = new DoorPreviewDialog(door.Measurements);
                doorPreviewDialog.ShowDialog(MainPage.GetInstance());
                doorPreviewDialog.Dispose();
            }
        }

        /// <summary>
        /// Specified is the value last computed by UpdateMeasureButtonAppearance, so the page opens
        /// only if the light last showed the door as specified.
        /// </summary>
        private void MeasureButton_Click(object sender, EventArgs e)
        {
            if (door.Specified)
            {
                // Passes the whole job together with this door to the main page's specify screen.
                MainPage.OpenSpecifyDoorPage(parent.Job, door);
            }
            else
            {
                string message = "Please fully specify the door. When all of the required options are selected, the measure light will turn green";
                string caption = "Door Options Incomplete";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBoxIcon icon = MessageBoxIcon.Hand;

                MessageBox.Show(message, caption, buttons, icon);
            }
        }

        private void RoomLocationComboBox_Leave(object sender, EventArgs e)
        {
            door.RoomLocation = RoomLocationComboBox.Text;
            // Saves before the light refresh. OnStatusUpdate inside that refresh saves again when
            // a listener is attached.
            FileSystem.SaveJobToJambscan(parent.Job, false);
            UpdateMeasureButtonAppearance();
        }

        public virtual void OnMoveUp(MoveEventArgs e)
        {
            if (MoveUp != null)
            {
                MoveUp(this, e);
            }
        }

        public virtual void OnMoveDown(MoveEventArgs e)
        {
            if (MoveDown != null)
            {
                MoveDown(this, e);
            }
        }

        public virtual void OnResizeLine(EventArgs e)
        {
            if (ResizeLine != null)
            {
                ResizeLine(this, e);
            }
        }

        public virtual void OnCopyLineValues(EventArgs e)
        {
            if (CopyLineValues != null)
            {
                CopyLineValues(this, e);
            }
        }

        /// <summary>
        /// The job is saved only when a listener is attached. With no subscriber nothing is saved
        /// here.
        /// </summary>
        public virtual void OnUpdatePrice(EventArgs e)
        {
            if (UpdatePrice != null)
            {
                FileSystem.SaveJobToJambscan(parent.Job, false);
                UpdatePrice(this, e);
            }
        }

        /// <summary>
        /// Like OnUpdatePrice, this saves before raising, so listeners see a job that has already
        /// been written.
        /// </summary>
        public virtual void OnUpdateStyle(EventArgs e)
        {
            if (UpdateStyle != null)
            {
                FileSystem.SaveJobToJambscan(parent.Job, false);
                UpdateStyle(this, e);
            }
        }

        /// <summary>
        /// Called at the end of every UpdateMeasureButtonAppearance, so with a listener attached
        /// nearly every edit saves here as well as in its own handler.
        /// </summary>
        public virtual void OnStatusUpdate(EventArgs e)
        {
            if (UpdateStatus != null)
            {
                FileSystem.SaveJobToJambscan(parent.Job, false);
                UpdateStatus(this, e);
            }
        }

        /// <summary>
        /// Only notifies the listener. The hover itself saves nothing, and the click handler saves
        /// separately.
        /// </summary>
        public virtual void OnShowPriceHover(PriceHoverEventArgs e)
        {
            if (ShowPriceHover != null)
            {
                ShowPriceHover(this, e);
            }
        }

        /// <summary>
        /// Manual door price entry. Empty text counts as 0, and only a leading "$" is stripped
        /// before Convert.ToDecimal. DoorPrice is zeroed before parsing, so text that fails to
        /// parse leaves a price of 0. The override flag is set only when the value differs from the
        /// old price, so re-entering the same amount keeps a calculated price calculated.
        /// </summary>
        private void PriceTextBox_Leave(object sender, EventArgs e)
        {
            // Leaving the field stops the auto-advance timer so it cannot move focus again later.
            fieldTimeCounter = 0;
            FieldTimeoutTimer.Enabled = false;
            decimal previousPrice = door.DoorPrice;
            TextBox textBox = (TextBox)sender;
            if (textBox.Text.Length == 0)
            {
                // Example: if the box is emptied it becomes "0", which parses to 0. When the old
                // price was 125, that counts as a change and 0 becomes an override.
                textBox.Text = "0";
            }
            string val = textBox.Text;
            if (val.StartsWith("$"))
            {
                // Only a leading "$" is removed. Text formatted with any other currency symbol
                // reaches Convert.ToDecimal unchanged.
                val = val.Substring(1);
            }
            door.DoorPrice = 0;
            try
            {
                door.DoorPrice = Convert.ToDecimal(val);
            }
            catch
            {
                // On a parse failure the box shows the zeroed price. If the old price was not 0,
                // the check below then treats 0 as a new override.
                textBox.Text = door.DoorPrice.ToString("C");
            }
            if (previousPrice != door.DoorPrice)
            {
                textBox.Text = door.DoorPrice.ToString("C");
                textBox.ForeColor = Color.Blue;
                door.DoorPriceOverride = true;
                // Raises UpdatePrice, which also saves when a listener is attached. The save on
                // the next line runs whether or not the price changed.
                OnUpdatePrice(new EventArgs());
            }
            FileSystem.SaveJobToJambscan(parent.Job, false);
        }

        /// <summary>
        /// Same rules as the door price box, applied to HardwarePrice and its override flag.
        /// </summary>
        private void HardwarePriceTextBox_Leave(object sender, EventArgs e)
        {
            // The timer is stopped on leaving, but fieldTimeCounter is not reset here.
            // HardwarePriceTextBox_Enter resets it the next time the box gets focus.
            FieldTimeoutTimer.Enabled = false;
            decimal previousPrice = door.HardwarePrice;
            TextBox textBox = (TextBox)sender;
            if (textBox.Text.Length == 0)
            {
                textBox.Text = "0";
            }
            string val = textBox.Text;
            if (val.StartsWith("$"))
            {
                val = val.Substring(1);
            }
            door.HardwarePrice = 0;
            try
            {
                door.HardwarePrice = Convert.ToDecimal(val);
            }
            catch
            {
                textBox.Text = door.HardwarePrice.ToString("C");
            }
            if (previousPrice != door.HardwarePrice)
            {
                textBox.Text = door.HardwarePrice.ToString("C");
                door.HardwarePriceOverride = true;
                // The color is refreshed through UpdatePriceColors, which also repaints the door
                // price box from its own flag.
                UpdatePriceColors();
                OnUpdatePrice(new EventArgs());
            }
            FileSystem.SaveJobToJambscan(parent.Job, false);
        }

        /// <summary>
        /// An id of -1 clears the selection, and an id not in the list leaves it unchanged. Every
        /// item must be a KeyValuePriceData, or the foreach cast throws. Reassigning the already
        /// selected item is skipped.
        /// </summary>
        private void SetSelectedItem(ComboBox comboBox, long id)
        {
            if (id == -1)
            {
                comboBox.SelectedIndex = -1;
                return;
            }
            foreach (KeyValuePriceData item in comboBox.Items)
            {
                if (item.ID == id)
                {
                    if (comboBox.SelectedItem == item)
                    {
                        break;
                    }
                    comboBox.SelectedItem = item;
                    break;
                }
            }
        }

        /// <summary>
        /// Compares by parsing each item's text, so the item "3.5" matches 3.5. The match is exact
        /// double equality, and a value with no matching item leaves the selection unchanged.
        /// </summary>
        private void SetSelectedDouble(ComboBox comboBox, double val)
        {
            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                double doubleValue = Convert.ToDouble(comboBox.Items[i].ToString());
                if (doubleValue == val)
                {
                    try
                    {
                        // Setting SelectedIndex runs the combo's change handler synchronously, so
                        // this catch also swallows any exception thrown inside that handler.
                        comboBox.SelectedIndex = i;
                    }
                    catch (Exception)
                    {
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Checks membership in Items, not the current selection. Example: id 7 with items 3, 7 and
        /// 9 returns true even while 3 is selected.
        /// </summary>
        private bool FindSelectedItem(ComboBox comboBox, long id)
        {
            bool result = false;
            foreach (KeyValuePriceData item in comboBox.Items)
            {
                if (item.ID == id)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// The text built here must match PopulateHingeComboBox items exactly. For example,
        /// hingesPerDoor 3 with matching true gives "3 Matching". For Swing or Prehung with 0 hinges the
        /// selection is left as is, and a null system changes nothing.
        /// </summary>
        private void SetSelectedHinges(string system, int hingesPerDoor, bool hingesMatchLockset)
        {
            if (system != null)
            {
                // The Contains checks also send "Ext. Prehung" down this path. Its list holds only
                // "3 Matching" and "3 Standard", so any other count matches no item and the
                // selection stays unchanged.
                if (system.Contains("Swing") || system.Contains("Prehung"))
                {
                    if (hingesPerDoor > 0)
                    {
                        if (hingesMatchLockset)
                        {
                            HingeComboBox.SelectedItem = hingesPerDoor + " Matching";
                        }
                        else
                        {
                            HingeComboBox.SelectedItem = hingesPerDoor + " Standard";
                        }
                    }
                }
                else if (system == "Existing")
                {
                    if (hingesPerDoor > 0)
                    {
                        if (hingesMatchLockset)
                        {
                            HingeComboBox.SelectedItem = hingesPerDoor + " Matching";
                        }
                        else
                        {
                            HingeComboBox.SelectedItem = hingesPerDoor + " Standard";
                        }
                    }
                    else
                    {
                        HingeComboBox.SelectedItem = "None";
                    }
                }
                else
                {
                    HingeComboBox.SelectedItem = "None";
                }
            }
        }

        /// <summary>
        /// Items are added in catalog order. The style, system, core and paint combos are not
        /// Sorted, while the hardware, finish, function and rosette combos are, so those are shown
        /// ordered by their display text.
        /// </summary>
        private void PopulateStyleComboBoxFromDatabase(long familyId)
        {
            DoorStyleComboBox.Items.Clear();
            ArrayList arrList = DataLayer.GetInstance().GetStyles(familyId);
            foreach (KeyValuePriceData item in arrList)
            {
                DoorStyleComboBox.Items.Add(item);
            }
        }

        /// <summary>
        /// Filtered by family id. This list is refilled only when DisplayEntryDoorOptions runs.
        /// </summary>
        private void PopulateSecondPaintComboBox(long familyId)
        {
            SecondPaintComboBox.Items.Clear();
            ArrayList arrList = DataLayer.GetInstance().GetSecondPaints(familyId);
            foreach (KeyValuePriceData item in arrList)
            {
                SecondPaintComboBox.Items.Add(item);
            }
        }

        /// <summary>
        /// A single family is selected automatically. That handler is skipped while loading. With
        /// several families the paint and core selections are cleared, and PopulateValues reselects
        /// them afterwards.
        /// </summary>
        private void PopulateFamilyComboBoxFromDatabase()
        {
            FamilyComboBox.Items.Clear();
            ArrayList arrList = DataLayer.GetInstance().GetFamilies();
            foreach (KeyValuePriceData item in arrList)
            {
                FamilyComboBox.Items.Add(item);
            }
            if (FamilyComboBox.Items.Count == 1)
            {
                try
                {
                    // Selecting the only family raises FamilyComboBox_SelectedIndexChanged, which
                    // returns at once while isLoading is true. The catch drops any exception
                    // raised through that selection.
                    FamilyComboBox.SelectedIndex = 0;
                }
                catch (Exception)
                {
                }
            }
            else
            {
                PaintComboBox.SelectedIndex = -1;
                CoreComboBox.SelectedIndex = -1;
            }
        }

        private void PopulateCoreComboBoxFromDatabase(long familyId, long styleId)
        {
            CoreComboBox.Items.Clear();
            ArrayList arrList = DataLayer.GetInstance().GetCores(familyId, styleId);
            foreach (KeyValuePriceData item in arrList)
            {
                if (door.Style != null && door.Style.Contains("Mirror") && item.Text.Contains("Hollow"))
                {
                    CoreComboBox.Items.Add(item);
                }
                else if (door.Style != null && door.Style.Contains("Mirror") && item.Text.Contains("MDF"))
                {
                    CoreComboBox.Items.Add(item);
                }
                else
                {
                    CoreComboBox.Items.Add(item);
                }
            }
        }

        private void PopulateRoomLocationComboBox(ComboBox roomComboBox)
        {
            ControlHelpers.ComboBoxHelper.PopulateFromArrayList(RoomLocationComboBox, RoomTypes.List());
        }

        private void PopulatePaintComboBoxFromDatabase(long familyId)
        {
            PaintComboBox.Items.Clear();
            ArrayList arrList = DataLayer.GetInstance().GetPaints(familyId);
            foreach (KeyValuePriceData item in arrList)
            {
                PaintComboBox.Items.Add(item);
            }
        }

        /// <summary>
        /// Filtered by style id, which is why the style handler rebuilds this list before checking
        /// ids.
        /// </summary>
        private void PopulateGlassInsertComboBoxFromDatabase(long styleId)
        {
            GlassInsertComboBox.Items.Clear();
            ArrayList arrList = DataLayer.GetInstance().GetGlassInserts(styleId);
            foreach (KeyValuePriceData item in arrList)
            {
                GlassInsertComboBox.Items.Add(item);
            }
        }

        /// <summary>
        /// Filtered by style id. Only HandleStickingAndPanel fills this list and the panel list.
        /// </summary>
        private void PopulateStickingComboBoxFromDatabase(long styleId)
        {
            StickingComboBox.Items.Clear();
            ArrayList arrList = DataLayer.GetInstance().GetStickings(styleId);
            foreach (KeyValuePriceData item in arrList)
            {
                StickingComboBox.Items.Add(item);
            }
        }

        private void PopulatePanelComboBoxFromDatabase(long styleId)
        {
            PanelComboBox.Items.Clear();
            ArrayList arrList = DataLayer.GetInstance().GetPanels(styleId);
            foreach (KeyValuePriceData item in arrList)
            {
                PanelComboBox.Items.Add(item);
            }
        }

        /// <summary>
        /// Filtered by style id, so a style change rebuilds it and may leave the door's system id
        /// missing until InvalidateNonexistingIDs zeroes it.
        /// </summary>
        private void PopulateSystemComboBoxFromDatabase(long styleId)
        {
            DoorSystemComboBox.Items.Clear();
            ArrayList arrList = DataLayer.GetInstance().GetSystems(styleId);
            foreach (KeyValuePriceData item in arrList)
            {
                DoorSystemComboBox.Items.Add(item);
            }
        }

        /// <summary>
        /// showAll is false in both overloads, so this control always asks GetMainHardware for the
        /// list with showAll false.
        /// </summary>
        private void PopulateHardwareComboBoxFromDatabase(long systemId)
        {
            HardwareComboBox.Items.Clear();
            bool showAll = false;
            var arrList = DataLayer.GetInstance().GetMainHardware(systemId, showAll);
            foreach (KeyValuePriceData item in arrList)
            {
                HardwareComboBox.Items.Add(item);
            }
        }

        /// <summary>
        /// Reselects the given hardware if the new list contains it. Otherwise nothing is selected
        /// and the door's id is left for InvalidateNonexistingIDs.
        /// </summary>
        private void PopulateHardwareComboBoxFromDatabase(long systemId, long hwID)
        {
            HardwareComboBox.Items.Clear();
            bool showAll = false;
            KeyValuePriceData selectedItem = null;
            var arrList = DataLayer.GetInstance().GetMainHardware(systemId, showAll);
            foreach (KeyValuePriceData item in arrList)
            {
                HardwareComboBox.Items.Add(item);
                if (item.ID == hwID)
                {
                    selectedItem = item;
                }
            }
            if (selectedItem != null)
            {
                HardwareComboBox.SelectedItem = selectedItem;
            }
        }

        /// <summary>
        /// Fills the additional hardware function picker. A single result is selected
        /// automatically, and this combo has no change handler to run.
        /// </summary>
        private void PopulateExtraHardwareFunctionsComboBoxFromDatabase(long hardwareId)
        {
            ExtraHardwareFunctionComboBox.Items.Clear();
            ArrayList arrList = DataLayer.GetInstance().GetHardwareFunctions(hardwareId);
            foreach (KeyValuePriceData item in arrList)
            {
                ExtraHardwareFunctionComboBox.Items.Add(item);
            }
            if (ExtraHardwareFunctionComboBox.Items.Count == 1)
            {
                ExtraHardwareFunctionComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// A single name is selected automatically. That selection raises
        /// HardwareNameComboBox_SelectedIndexChanged, which fills the finish, function and rosette
        /// pickers for it.
        /// </summary>
        private void PopulateHardwareNamesComboBoxFromDatabase(int hardwareType)
        {
            HardwareNameComboBox.Items.Clear();
            ArrayList arrList = DataLayer.GetInstance().GetHardware(hardwareType);
            foreach (KeyValuePriceData item in arrList)
            {
                HardwareNameComboBox.Items.Add(item);
            }
            if (HardwareNameComboBox.Items.Count == 1)
            {
                HardwareNameComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Extra finish picker for the additional hardware area. A single finish is selected
        /// automatically, so AddHardwareButton_Click can proceed without a user choice there.
        /// </summary>
        private void PopulateExtraHardwareFinishComboBoxFromDatabase(long hardwareID)
        {
            ExtraHardwareFinishComboBox.Items.Clear();
            ArrayList arrList = DataLayer.GetInstance().GetHardwareFinishes(hardwareID);
            foreach (KeyValuePriceData item in arrList)
            {
                ExtraHardwareFinishComboBox.Items.Add(item);
            }
            if (ExtraHardwareFinishComboBox.Items.Count == 1)
            {
                ExtraHardwareFinishComboBox.SelectedIndex = 0;
            }
        }

        private void PopulateExtraHardwareRosetteComboBoxFromDatabase(long hardwareID)
        {
            ExtraHardwareRosetteComboBox.Items.Clear();
            ArrayList arrList = DataLayer.GetInstance().GetHardwareRosettes(hardwareID);
            foreach (KeyValuePriceData item in arrList)
            {
                ExtraHardwareRosetteComboBox.Items.Add(item);
            }
            if (ExtraHardwareRosetteComboBox.Items.Count == 1)
            {
                ExtraHardwareRosetteComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Offers only Left and Right, with no "None". After a refill nothing is selected, so a
        /// visible handing picker blocks adding until the user picks a side.
        /// </summary>
        private void PopulateExtraHardwareHandingComboBox()
        {
            ExtraHardwareHandingComboBox.Items.Clear();
            ExtraHardwareHandingComboBox.Items.Add("Left");
            ExtraHardwareHandingComboBox.Items.Add("Right");
        }

        private void PopulateHardwareTypesComboBoxFromDatabase()
        {
            HardwareTypeComboBox.Items.Clear();
            HardwareNameComboBox.Items.Clear();
            ExtraHardwareFinishComboBox.Items.Clear();
            // Filtered by the door's system id, which is why the system handler reloads this list
            // after storing the new system.
            ArrayList types = DataLayer.GetInstance().GetHardwareTypes(door.SystemID);
            foreach (KeyValuePriceData type in types)
            {
                HardwareTypeComboBox.Items.Add(type);
            }
        }

        /// <summary>
        /// Used when the row is populated. A single finish is auto-selected, and with several
        /// nothing is selected until SetSelectedItem picks the stored id.
        /// </summary>
        private void PopulateHardwareFinishComboBoxFromDatabase(long hardwareId)
        {
            HardwareFinishComboBox.Items.Clear();
            ArrayList arrList = DataLayer.GetInstance().GetHardwareFinishes(hardwareId);
            foreach (KeyValuePriceData item in arrList)
            {
                HardwareFinishComboBox.Items.Add(item);
            }
            if (HardwareFinishComboBox.Items.Count == 1)
            {
                try
                {
                    HardwareFinishComboBox.SelectedIndex = 0;
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Used on a hardware change. It keeps the door's finish if the new hardware offers it, or
        /// else picks the only finish, or else leaves nothing selected. Outside loading any
        /// selection made here runs the finish handler.
        /// </summary>
        private void PopulateHardwareFinishComboBoxFromDatabase(long hardwareId, long finishId)
        {
            KeyValuePriceData finishItem = null;
            HardwareFinishComboBox.Items.Clear();
            ArrayList arrList = DataLayer.GetInstance().GetHardwareFinishes(hardwareId);
            foreach (KeyValuePriceData item in arrList)
            {
                HardwareFinishComboBox.Items.Add(item);
                if (item.ID == finishId)
                {
                    finishItem = item;
                }
            }
            if (finishItem != null)
            {
                HardwareFinishComboBox.SelectedItem = finishItem;
            }
            else
            {
                if (HardwareFinishComboBox.Items.Count == 1)
                {
                    try
                    {
                        HardwareFinishComboBox.SelectedIndex = 0;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// No functions for this hardware hides the picker and zeroes the function id and price.
        /// HardwareHasFunction false then makes InvalidateNonexistingIDs skip the function check.
        /// </summary>
        private void PopulateHardwareFunctionComboBoxFromDatabase(long hardwareId)
        {
            HardwareFunctionComboBox.Items.Clear();
            ArrayList arrList = DataLayer.GetInstance().GetHardwareFunctions(hardwareId);
            if (arrList.Count == 0)
            {
                HardwareFunctionComboBox.Visible = false;
                HardwareFunctionLabel.Visible = false;
                // HardwareHasFunction is set here in the one-argument overload. The two-argument
                // overload leaves the flag as it was.
                door.HardwareHasFunction = false;
                door.HardwareFunctionID = 0;
                door.MainHardwareFunctionPrice = 0;
            }
            else
            {
                HardwareFunctionComboBox.Visible = true;
                HardwareFunctionLabel.Visible = true;
                door.HardwareHasFunction = true;
                foreach (KeyValuePriceData item in arrList)
                {
                    HardwareFunctionComboBox.Items.Add(item);
                }
                if (HardwareFunctionComboBox.Items.Count == 1)
                {
                    try
                    {
                        HardwareFunctionComboBox.SelectedIndex = 0;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Unlike finish and function, a rosette falls back to the first item whenever the stored
        /// id is missing, not only when there is exactly one choice. Outside loading, that
        /// selection runs RosetteComboBox_SelectedIndexChanged and writes the rosette to the door.
        /// </summary>
        private void PopulateHardwareRosetteComboBoxFromDatabase(long hardwareId, long rosetteId)
        {
            KeyValuePriceData rosetteItem = null;
            RosetteComboBox.Items.Clear();
            ArrayList arrList = DataLayer.GetInstance().GetHardwareRosettes(hardwareId);
            if (arrList.Count == 0)
            {
                RosetteComboBox.Visible = false;
                RosetteLabel.Visible = false;
                door.HardwareRosetteID = 0;
                // Clearing HardwareHasRosette makes InvalidateNonexistingIDs skip the rosette
                // check for this hardware.
                door.HardwareHasRosette = false;
            }
            else
            {
                RosetteComboBox.Visible = true;
                RosetteLabel.Visible = true;
                door.HardwareHasRosette = true;
                foreach (KeyValuePriceData item in arrList)
                {
                    RosetteComboBox.Items.Add(item);
                    if (item.ID == rosetteId)
                    {
                        rosetteItem = item;
                    }
                }
                if (rosetteItem != null)
                {
                    RosetteComboBox.SelectedItem = rosetteItem;
                }
                else
                {
                    if (RosetteComboBox.Items.Count >= 1)
                    {
                        try
                        {
                            RosetteComboBox.SelectedIndex = 0;
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the door's function if the new hardware offers it, or else selects the only
        /// function. Outside loading, a selection made here runs
        /// HardwareFunctionComboBox_SelectedIndexChanged before the caller goes on.
        /// </summary>
        private void PopulateHardwareFunctionComboBoxFromDatabase(long hardwareId, long functionID)
        {
            KeyValuePriceData functionItem = null;
            HardwareFunctionComboBox.Items.Clear();
            ArrayList arrList = DataLayer.GetInstance().GetHardwareFunctions(hardwareId);
            if (arrList.Count == 0)
            {
                HardwareFunctionComboBox.Visible = false;
                HardwareFunctionLabel.Visible = false;
                door.HardwareFunctionID = 0;
                door.MainHardwareFunctionPrice = 0;
            }
            else
            {
                HardwareFunctionComboBox.Visible = true;
                HardwareFunctionLabel.Visible = true;
                foreach (KeyValuePriceData item in arrList)
                {
                    HardwareFunctionComboBox.Items.Add(item);
                    if (item.ID == functionID)
                    {
                        functionItem = item;
                    }
                }
                if (functionItem != null)
                {
                    HardwareFunctionComboBox.SelectedItem = functionItem;
                }
                else
                {
                    if (HardwareFunctionComboBox.Items.Count == 1)
                    {
                        try
                        {
                            HardwareFunctionComboBox.SelectedIndex = 0;
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The thickness lookup uses the catalog slab length closest to the door's SlabLength, not
        /// the raw value.
        /// </summary>
        private void PopulateThicknessComboBox(long styleID, long coreID)
        {
            DoorMeasurements measurements = door.Measurements;
            double length = door.SlabLength;
            double guessedLength = measurements.GetClosestSlabLength(length, door).Length;
            PopulateThicknessComboBox(styleID, coreID, guessedLength);
        }

        /// <summary>
        /// Thicknesses are stored as strings and read back through SetSelectedDouble. A null or
        /// empty result leaves the list empty.
        /// </summary>
        private void PopulateThicknessComboBox(long styleID, long coreID, double length)
        {
            ThicknessComboBox.Items.Clear();
            ArrayList thicknesses = DataLayer.GetInstance().GetDoorThicknesses(coreID, styleID, length);
            
            if (thicknesses != null && thicknesses.Count != 0)
            {
                foreach (object thickness in thicknesses)
                {
                    string item = thickness.ToString();
                    ThicknessComboBox.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// "Ext. Prehung" is tested first because it also contains "Prehung", and it offers only
        /// 4.0. Systems other than Swing or Prehung get an empty list. system must not be null
        /// here, since Contains is called on it directly.
        /// </summary>
        private void PopulateHingeSizeComboBox(string system)
        {
            // Cleared first, so a system with no hinges leaves the list empty and
            // SetSelectedDouble then selects nothing.
            HingeSizeComboBox.Items.Clear();
            if (system.Contains("Ext. Prehung"))
            {
                HingeSizeComboBox.Items.Add("4.0");
            }
            else if (system.Contains("Swing") || system.Contains("Prehung"))
            {
                HingeSizeComboBox.Items.Add("3.0");
                HingeSizeComboBox.Items.Add(3.5.ToString());
                HingeSizeComboBox.Items.Add("4.0");
            }
        }

        /// <summary>
        /// Item text is "&lt;count&gt; Matching" or "&lt;count&gt; Standard", which
        /// HingeComboBox_SelectedIndexChanged parses back. A measured swing or prehung door offers
        /// only its measured hinge count. "Existing" adds "None", and every other system offers
        /// only "None".
        /// </summary>
        private void PopulateHingeComboBox(string system)
        {
            HingeComboBox.Items.Clear();
            if (system != null)
            {
                if (system.Contains("Ext. Prehung"))
                {
                    HingeComboBox.Items.Add("3 Matching");
                    HingeComboBox.Items.Add("3 Standard");
                }
                else if (system.Contains("Swing") || system.Contains("Prehung"))
                {
                    if (door.IsMeasured)
                    {
                        // The count comes from the measured door. Example: a count of 3 gives only
                        // "3 Matching" and "3 Standard".
                        HingeComboBox.Items.Add(door.HingesPerDoor + " Matching");
                        HingeComboBox.Items.Add(door.HingesPerDoor + " Standard");
                    }
                    else
                    {
                        HingeComboBox.Items.Add("2 Matching");
                        HingeComboBox.Items.Add("3 Matching");
                        HingeComboBox.Items.Add("4 Matching");
                        HingeComboBox.Items.Add("5 Matching");
                        HingeComboBox.Items.Add("2 Standard");
                        HingeComboBox.Items.Add("3 Standard");
                        HingeComboBox.Items.Add("4 Standard");
                        HingeComboBox.Items.Add("5 Standard");
                    }
                }
                else if (system == "Existing")
                {
                    HingeComboBox.Items.Add("None");
                    HingeComboBox.Items.Add("2 Matching");
                    HingeComboBox.Items.Add("3 Matching");
                    HingeComboBox.Items.Add("4 Matching");
                    HingeComboBox.Items.Add("5 Matching");
                    HingeComboBox.Items.Add("2 Standard");
                    HingeComboBox.Items.Add("3 Standard");
                    HingeComboBox.Items.Add("4 Standard");
                    HingeComboBox.Items.Add("5 Standard");
                }
                else
                {
                    HingeComboBox.Items.Add("None");
                }
            }
        }

        /// <summary>
        /// Handles a change of door style. The lists that depend on style are reloaded, ids no
        /// longer offered are dropped, and the door price is recomputed. A measured door is then
        /// revalidated.
        /// </summary>
        private void DoorStyleComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                // Looks the combo up by its designer Name. Renaming the control makes Find return
                // an empty array and the [0] index throws.
                string currentRoomLocation = ((ComboBox) this.Controls.Find("RoomLocationComboBox", false)[0]).Text;
                // The reprice question is asked only when the job has more than one line item; a
                // single line is repriced without asking. When the user answers No, reprice stays
                // false for the rest of this handler. UpdateDoorPrice then returns early here,
                // including the calls made through HandleStickingAndPanel and
                // InvalidateNonexistingIDs.
                if (parent.LineItems.Count > 1)
                {
                    string message = @"Do you want to update the door price to the normal retail price";
                    if (currentRoomLocation.Length > 0)
                    {
                        message += " for room \"" + currentRoomLocation + "\"?";
                    }
                    else
                    {
                        message += "?";
                    }
                    string caption = "Update Door Price?";
                    MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                    MessageBoxIcon icon = MessageBoxIcon.Question;
                    if (MessageBox.Show(message, caption, buttons, icon) == DialogResult.No)
                    {
                        reprice = false;
                    }
                }
                else
                {
                    reprice = true;
                }
                // The job is read before the style is applied and is used for the final save at
                // the end of the handler.
                Job job = door.ParentJob;
                if (DoorStyleComboBox.SelectedItem != null)
                {
                    KeyValuePriceData priceData = (KeyValuePriceData)DoorStyleComboBox.SelectedItem;
                    // Text and id are written before the lists below are rebuilt, because
                    // PopulateCoreComboBoxFromDatabase reads door.Style.
                    door.Style = priceData.Text;
                    door.StyleID = priceData.ID;
                    // isLoading is raised so the system, core, glass and sticking lists rebuilt
                    // below do not run their own change handlers against the half-updated door.
                    bool savedIsLoading = isLoading;
                    isLoading = true;
                    // A positive PriceOverride wins over the catalog Price, and 0 or less falls
                    // back to Price. The system, core, paint and hardware handlers use the same
                    // rule.
                    if (priceData.PriceOverride > 0)
                    {
                        door.StylePrice = priceData.PriceOverride;
                    }
                    else
                    {
                        door.StylePrice = priceData.Price;
                    }
                    // A new style clears a manual price override so the catalog price can be
                    // applied.
                    door.DoorPriceOverride = false;
                    // The system, core and glass lists are filtered by the new style id taken from
                    // priceData, not from the door.
                    PopulateSystemComboBoxFromDatabase(priceData.ID);
                    PopulateCoreComboBoxFromDatabase(door.FamilyID, priceData.ID);
                    PopulateGlassInsertComboBoxFromDatabase(priceData.ID);
                    // The hinge size list is rebuilt from the door's current system text.
                    PopulateHingeSizeComboBox(door.System);
                    // isLoading is still true here, but the opening height handler sets an
                    // unmeasured door's slab length without checking it. Selecting a height in the
                    // new list therefore still updates door.SlabLength.
                    UpdateHeightDropDown();
                    HandleStickingAndPanel(priceData.ID);
                    // OnUpdateStyle saves the job only when a listener is attached.
                    OnUpdateStyle(new EventArgs());
                    // Runs while isLoading is still true, so it recomputes the door price and the
                    // box but raises no UpdatePrice and saves nothing itself.
                    UpdateDoorPrice();
                    // The light refresh still raises UpdateStatus, which saves when a listener is
                    // attached, even though isLoading is true.
                    UpdateMeasureButtonAppearance();
                    UpdateHeightDropDown();
                    DisplayDoorOptionsIfNeeded();
                    // The rail-size check needs a known slab width. A width of 0 skips it. A
                    // danger result takes precedence over a warning.
                    if (door.SlabWidth > 0)
                    {
                        // Both checks use the new style id and the door's slab width. A danger
                        // result shows only the danger message.
                        if (DataLayer.GetInstance().IsStyleDanger(door.StyleID, door.SlabWidth))
                        {
                            string message = "Likely lockset issue for this door's width with the rail size of the " + door.Style + " style.";
                            MessageBox.Show(this, message);
                        }
                        else if (DataLayer.GetInstance().IsStyleWarning(door.StyleID, door.SlabWidth))
                        {
                            string message = "Possible lockset issue for this door's width with the rail size of the " + door.Style + " style.";
                            MessageBox.Show(this, message);
                        }
                    }
                    // Ids no longer present in the rebuilt lists are reset to 0 first. Only the
                    // ids that survive are reselected below.
                    InvalidateNonexistingIDs();
                    // isLoading is still true, so these selections do not run the system, core and
                    // paint handlers. Only the combos are updated.
                    if (door.SystemID != 0)
                    {
                        SetSelectedItem(DoorSystemComboBox, door.SystemID);
                    }
                    if (door.CoreID != 0)
                    {
                        SetSelectedItem(CoreComboBox, door.CoreID);
                    }
                    if (door.PaintID != 0)
                    {
                        SetSelectedItem(PaintComboBox, door.PaintID);
                    }
                    // The thickness list here is loaded for the door's exact SlabLength, unlike
                    // PopulateValues, which uses the closest standard slab length.
                    PopulateThicknessComboBox(door.StyleID, door.CoreID, door.SlabLength);
                    SetSelectedDouble(ThicknessComboBox, door.Thickness);
                    // Saves the job after the thickness is reselected and before any revalidation
                    // prompt is shown.
                    FileSystem.SaveJobToJambscan(door.ParentJob, false);
                    if (Door.IsMeasured)
                    {
                        revalidationIsNeeded = true;
                    }
                    // isLoading is restored before revalidation so that prompt and its effects run
                    // as a normal user change.
                    isLoading = savedIsLoading;
                    PerformRevalidationIfNeeded();
                }
                // reprice is set back to true even when no style was selected, so the next change
                // prices normally.
                reprice = true;
                FileSystem.SaveJobToJambscan(job, false);
            }
        }

        /// <summary>
        /// Revalidation waits until style, system, core and paint are all selected. Until then the
        /// flag stays set, and a later change to one of those fields retries it.
        /// </summary>
        private void PerformRevalidationIfNeeded()
        {
            if (DoorStyleComboBox.SelectedItem == null) return;
            if (DoorSystemComboBox.SelectedItem == null) return;
            if (CoreComboBox.SelectedItem == null) return;
            if (PaintComboBox.SelectedItem == null) return;
            if (!revalidationIsNeeded) return;
            if (!Door.IsMeasured) return;
            // The notice is shown before DoorRevalidater runs. revalidationIsNeeded is cleared
            // only after Revalidate returns, and Revalidate receives this row as well as the door.
            MessageBox.Show("This door will now be revalidated.");
            DoorRevalidater.Revalidate(door, this);
            revalidationIsNeeded = false;
        }

        /// <summary>
        /// The row is removed before the events fire, so listeners already see the updated line
        /// list.
        /// </summary>
        private void DeleteItemButton_Click(object sender, EventArgs e)
        {
            string message = "Are you sure you want to delete this door?";
            string caption = "Confirm";
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            if (MessageBox.Show(this, message, caption, buttons) == DialogResult.Yes)
            {
                // The door remains referenced by this control after removal, so the save below
                // still reaches its job through door.ParentJob.
                parent.RemoveLineItem(this);
                OnUpdateStyle(new EventArgs());
                OnStatusUpdate(new EventArgs());
                FileSystem.SaveJobToJambscan(door.ParentJob, false);
            }
        }

        private void ItemNotesButton_Click(object sender, EventArgs e)
        {
            // Shown modally with no owner. The notes are written only on OK, and the dialog is
            // disposed either way.
            NotesDialog dialog = new NotesDialog(door);
            DialogResult result = dialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                string doorNotes = dialog.NotesTextBox.Text;
                string productionNotes = dialog.ProductionNotesTextBox.Text;
                string installNotes = dialog.InstallNotesTextBox.Text;
                UpdateDoorNotes(doorNotes, productionNotes, installNotes);
            }
            dialog.Dispose();
        }

        /// <summary>
        /// All three notes are overwritten, including with empty strings, and the job is saved at
        /// once.
        /// </summary>
        public void UpdateDoorNotes(string doorNotes, string productionNotes, string installNotes)
        {
            door.Notes = doorNotes;
            door.ProductionNotes = productionNotes;
            door.InstallNotes = installNotes;
            FileSystem.SaveJobToJambscan(door.ParentJob, false);
        }

        /// <summary>
        /// Handles a change of door system. A measured door loses its measurement. Prices, hinge
        /// defaults, hinge lists and hardware lists are all rebuilt for the new system.
        /// </summary>
        private void DoorSystemComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Read before any list is rebuilt, so the previously chosen hardware can be reselected
            // below if the new system still offers it.
            KeyValuePriceData selectedHardware = (KeyValuePriceData)HardwareComboBox.SelectedItem;
            // Outside loading the prompt and the update run. While loading, nothing happens beyond
            // reading the hardware selection above.
            if (!isLoading)
            {
                // KLUDGE: Prevent the message box from showing if the selection
                //         was not actually changed.
                if (DoorSystemComboBox.SelectedIndex == previousSystemIndex) return;

                // Runs only when the index really differs from previousSystemIndex, which is
                // captured on mouse enter and after each accepted change.
                if (door.IsMeasured)
                {
                    string caption = "Change Door System";
                    string message = "Changing the sytem will delete your measure. Click OK to change the system. Click CANCEL to not change the system.";
                    MessageBoxIcon icon = MessageBoxIcon.Question;
                    MessageBoxButtons buttons = MessageBoxButtons.OKCancel;
                    if (MessageBox.Show(message, caption, buttons, icon) == DialogResult.Cancel)
                    {
                        // Restoring the index raises this handler again. That nested call sees the
                        // index equal to previousSystemIndex and returns at once, so the prompt is
                        // not shown twice.
                        DoorSystemComboBox.SelectedIndex = previousSystemIndex;
                        return;
                    }
                }

                // A null selection skips the system update and only reprices and saves.
                if (DoorSystemComboBox.SelectedItem != null)
                {
                    // The measurement is discarded here, so any pending revalidation is dropped
                    // along with it.
                    if (Door.IsMeasured)
                    {
                        revalidationIsNeeded = false;
                        door.IsMeasured = false;
                        door.Measurements = null;
                    }
                    KeyValuePriceData priceData = (KeyValuePriceData)DoorSystemComboBox.SelectedItem;
                    // A new system clears a manual door price override so that the catalog-based
                    // price below applies.
                    door.DoorPriceOverride = false;
                    // The text must be set before UpdateDoorPrice, which looks up the system price
                    // and multiplier by door.System.
                    door.System = priceData.Text;
                    door.SystemID = priceData.ID;
                    // Runs after the new system id is stored on the door, so the controller
                    // answers for the new system.
                    SetHardwareDropdownsVisibility();
                    if (priceData.PriceOverride > 0)
                    {
                        door.SystemPrice = priceData.PriceOverride;
                    }
                    else
                    {
                        door.SystemPrice = priceData.Price;
                    }
                    // With isLoading false, this raises UpdatePrice and saves unless the reprice
                    // flag or an override stops it.
                    UpdateDoorPrice();
                    UpdateMeasureButtonAppearance();
                    // Examples: "Double Prehung" gives 2 and "3-Door Bypass" gives 3. Any system
                    // not listed gives 0.
                    door.NumDoors = NumberOfDoors(door.System);
                    DoorSystem system = new DoorSystem(door.System);
                    // Bypass and bifold systems carry no hinges, lockset boring, core or main
                    // hardware, so those ids are zeroed and their dropdowns cleared to match.
                    if (door.System.Contains("Bypass") || system.Type == DoorSystemType.SingleBifold || system.Type == DoorSystemType.DoubleBifold)
                    {
                        door.HingesPerDoor = 0;
                        door.LocksetBoring = "None";
                        door.Core = "";
                        door.CoreID = 0;
                        door.Hardware = "";
                        door.HardwareID = 0;
                        door.HardwareFinish = "";
                        door.HardwareFinishID = 0;
                        door.HardwareHandleFunction = "";
                        door.HardwareFunctionID = 0;
                        // Setting SelectedItem to null raises each cleared combo's
                        // SelectedIndexChanged while isLoading is false. For a null selection
                        // those handlers only save or reprice.
                        ClearZeroedDropdowns();
                    }
                    else if (door.System.Contains("Ext. Prehung"))
                    {
                        // This branch is tested before the plain "Prehung" branch because "Ext.
                        // Prehung" also contains "Prehung". It forces 3 hinges, a 4.0 hinge and a
                        // 79 slab and opening height.
                        door.HingesPerDoor = 3;
                        door.HingeSize = 4;
                        door.HingeRadius = "Square";
                        door.SlabLength = 79;
                        door.ClosetOpeningHeight = 79;
                        door.PocketLatchLocation = 44;
                        door.PrehungJambWidth = 4.5625;
                        door.PrehungJambFamily = "Primed";
                        door.Shorten = 0;
                    }
                    else if (door.System.Contains("Swing"))
                    {
                        // A swing door keeps a hinge count the user already chose and gets 2 only
                        // when none is set.
                        if (door.HingesPerDoor == 0)
                        {
                            door.HingesPerDoor = 2;
                        }
                    }
                    else if (door.System.Contains("Prehung"))
                    {
                        if (door.HingesPerDoor == 0)
                        {
                            door.HingesPerDoor = 2;
                        }
                        // Prehung doors get a fixed 0.875 shorten and 4.5625 jamb width. The stop
                        // type is defaulted only when empty, so a chosen stop type survives a
                        // system change.
                        door.Shorten = 0.875;
                        door.PrehungJambWidth = 4.5625;
                        if (door.PrehungStopType == null || door.PrehungStopType.Length == 0)
                        {
                            door.PrehungStopType = "Bull Nose";
                        }
                    }
                    else
                    {
                        // Every other system has no hinges, so the door's hinge hardware entries
                        // are removed.
                        door.RemoveHingeHardware();
                    }
                    // Entry families get HandleBackset 0 on every accepted system change, as they
                    // do on a family change. door.Family must be set, since Contains is called on
                    // it directly.
                    if (door.Family.Contains("Entry"))
                    {
                        door.HandleBackset = 0;
                    }
                    // The hinge list is rebuilt for the new system before SetSelectedHinges. That
                    // selection raises HingeComboBox_SelectedIndexChanged, which writes the hinge
                    // count and rebuilds hinge hardware.
                    PopulateHingeComboBox(door.System);
                    SetSelectedHinges(door.System, door.HingesPerDoor, door.HingesMatchLockset);
                    // Reloaded because RemoveHingeHardware or the hinge handler may have changed
                    // door.ExtraHardware.
                    PopulateExtraHardwareBox();
                    UpdateMeasureButtonAppearance();
                    DisplayHingeSizeInfo();
                    PopulateHingeSizeComboBox(door.System);
                    // Reloads the additional hardware types for the new system id and clears the
                    // name and extra finish lists.
                    PopulateHardwareTypesComboBoxFromDatabase();
                    // Reloading with the old hardware id keeps that selection when the new
                    // system's list still contains it. InvalidateNonexistingIDs then zeroes it
                    // when it does not.
                    if (selectedHardware != null)
                    {
                        PopulateHardwareComboBoxFromDatabase(door.SystemID, selectedHardware.ID);
                    }
                    else
                    {
                        PopulateHardwareComboBoxFromDatabase(door.SystemID);
                    }
                    InvalidateNonexistingIDs();
                    FileSystem.SaveJobToJambscan(door.ParentJob, false);
                    // Updated only after a change is accepted, so a later cancel returns to this
                    // index.
                    this.previousSystemIndex = this.DoorSystemComboBox.SelectedIndex;
                }
                else
                {
                    UpdateDoorPrice();
                    FileSystem.SaveJobToJambscan(parent.Job, false);
                }
            }
        }

        /// <summary>
        /// Sets visibility only. PopulateHardwareFunctionComboBoxFromDatabase and its overload can
        /// hide or show the function picker again when the hardware's function list is loaded.
        /// </summary>
        private void SetHardwareDropdownsVisibility()
        {
            bool hardwareFunctionsVisible = controller.IsHardwareFunctionDropdownVisible();
            HardwareFunctionComboBox.Visible = hardwareFunctionsVisible;
            HardwareFunctionLabel.Visible = hardwareFunctionsVisible;
            bool hardwareRosettesVisible = controller.IsRosetteDropdownVisible();
            RosetteComboBox.Visible = hardwareRosettesVisible;
            RosetteLabel.Visible = hardwareRosettesVisible;
        }

        /// <summary>
        /// Handles a change of main hardware. The finish, function and rosette lists are rebuilt
        /// for the new hardware, ids those lists no longer offer are reset by
        /// InvalidateNonexistingIDs, and only then is the hardware price recomputed from the
        /// remaining ids.
        /// </summary>
        private void HardwareComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                if (HardwareComboBox.SelectedItem != null)
                {
                    KeyValuePriceData priceData = (KeyValuePriceData)HardwareComboBox.SelectedItem;
                    // A new hardware choice clears a manual hardware price override.
                    door.HardwarePriceOverride = false;
                    door.Hardware = priceData.Text;
                    door.HardwareID = priceData.ID;
                    if (priceData.PriceOverride > 0)
                    {
                        door.MainHardwarePrice = priceData.PriceOverride;
                    }
                    else
                    {
                        door.MainHardwarePrice = priceData.Price;
                    }
                    // The door's current finish, function and rosette ids are passed below so that
                    // each rebuilt list can keep them if the new hardware still offers them.
                    long hardwareID = door.HardwareID;
                    long finishID = door.HardwareFinishID;
                    DataLayer dataLayer = DataLayer.GetInstance();
                    // isLoading is false here, so selections made by these rebuilds run the
                    // finish, function and rosette handlers, which write the new choices before
                    // InvalidateNonexistingIDs checks them.
                    PopulateHardwareFinishComboBoxFromDatabase(hardwareID, finishID);
                    PopulateHardwareFunctionComboBoxFromDatabase(hardwareID, door.HardwareFunctionID);
                    PopulateHardwareRosetteComboBoxFromDatabase(hardwareID, door.HardwareRosetteID);
                    // Handing visibility comes from the catalog, not from the door's stored
                    // handing id.
                    door.HardwareHasHanding = dataLayer.IsHardwareHanded(hardwareID);
                    DisplayHandingBoxIfNeeded(door.HardwareHasHanding);
                    InvalidateNonexistingIDs();
                    // The hardware price is recomputed from catalog lookups by id, not from the
                    // MainHardwarePrice just stored.
                    UpdateHardwarePrice();
                    UpdateMeasureButtonAppearance();
                    OnUpdateStyle(new EventArgs());
                }
                // Saves even when the hardware selection was cleared to null.
                FileSystem.SaveJobToJambscan(door.ParentJob, false);
            }
        }

        /// <summary>
        /// Matches exact system text apart from the two Type checks. A system text with different
        /// spacing or case therefore gives 0.
        /// </summary>
        private int NumberOfDoors(string system)
        {
            DoorSystem testSystem = new DoorSystem(system);
            int num = 0;
            if (system == "Single Swing" ||
                system == "Pocket" ||
                testSystem.Type == DoorSystemType.SingleInteriorPrehung ||
                testSystem.Type == DoorSystemType.BarnDoor)
            {
                num = 1;
            }
            else if (system == "Double Swing" ||
                     system == "2-Door Bypass" ||
                     system == "Double Prehung")
            {
                num = 2;
            }
            else if (system == "3-Door Bypass")
            {
                num = 3;
            }
            else if (system == "4-Door Bypass")
            {
                num = 4;
            }
            return num;
        }

        /// <summary>
        /// Clears the selection of each dropdown whose door id is 0, so the screen matches ids
        /// zeroed elsewhere.
        /// </summary>
        private void ClearZeroedDropdowns()
        {
            ClearDropdown(DoorStyleComboBox, door.StyleID);
            ClearDropdown(DoorSystemComboBox, door.SystemID);
            ClearDropdown(FamilyComboBox, door.FamilyID);
            ClearDropdown(CoreComboBox, door.CoreID);
            ClearDropdown(PaintComboBox, door.PaintID);
            ClearDropdown(HardwareComboBox, door.HardwareID);
            ClearDropdown(HardwareFinishComboBox, door.HardwareFinishID);
            ClearDropdown(HardwareFunctionComboBox, door.HardwareFunctionID);
        }

        /// <summary>
        /// Setting SelectedItem to null sets SelectedIndex to -1, which raises that combo's
        /// SelectedIndexChanged when something had been selected.
        /// </summary>
        private void ClearDropdown(ComboBox dropdown, long id)
        {
            if (id == 0)
            {
                dropdown.SelectedItem = null;
            }
        }

        /// <summary>
        /// A public entry to UpdateDoorPrice, so it keeps the same override and reprice checks.
        /// </summary>
        public void Reprice()
        {
            UpdateDoorPrice();
        }

        /// <summary>
        /// Only TruStile styles use sticking and panel. For any other style those values and their
        /// prices are cleared and the door is repriced, subject to the reprice flag.
        /// </summary>
        private void HandleStickingAndPanel(long styleID)
        {
            // Decided by a catalog lookup on the style id, not by the style text.
            bool isTrustile = DataLayer.GetInstance().IsTruStileStyle(styleID);
            if (isTrustile)
            {
                // The lists are refilled with nothing selected. PopulateValues selects the stored
                // sticking and panel ids after this call.
                PopulateStickingComboBoxFromDatabase(styleID);
                PopulatePanelComboBoxFromDatabase(styleID);
                StickingComboBox.Visible = true;
                StickingLabel.Visible = true;
                PanelLabel.Visible = true;
                PanelComboBox.Visible = true;
            }
            else
            {
                StickingComboBox.Visible = false;
                StickingLabel.Visible = false;
                PanelLabel.Visible = false;
                PanelComboBox.Visible = false;
                door.StickingPrice = 0;
                door.StickingID = 0;
                door.Sticking = "";
                door.Panel = "";
                door.PanelID = 0;
                door.PanelPrice = 0;
                Reprice();
            }
        }

        /// <summary>
        /// Selects the height item matching the door. Exterior doors default to "79.25", otherwise
        /// the slab length is shown as "##.##", so 79.5 gives "79.5". Other doors default to "80".
        /// Otherwise the slab length is bucketed: up to 80.75 gives "80", above 80.75 and below 85
        /// gives "84", and 85 or more gives "96". For example, 82 gives "84". A bucket not in the
        /// list clears the selection.
        /// </summary>
        private void SetDoorHeightDropDown()
        {
            if (door.Family != null && door.IsExterior())
            {
                // An exterior door with no slab length and no measurement gets the 79.25 default.
                // Setting text the list lacks changes nothing.
                if (door.SlabLength == 0 && !door.IsMeasured)
                {
                    OpeningHeightComboBox.SelectedItem = "79.25";
                }
                else
                {
                    // Example: a slab length of 80 formats as "80" and 79.25 as "79.25", matching
                    // the text UpdateHeightDropDown adds.
                    OpeningHeightComboBox.SelectedItem = door.SlabLength.ToString("##.##");
                }
            }
            else
            {
                if (door.SlabLength == 0 && !door.IsMeasured)
                {
                    OpeningHeightComboBox.SelectedItem = "80";
                }
                else if (door.System != null && door.System.Contains("Bypass"))
                {
                    // Example: 80.5 gives "80", 82 gives "84", and 96 gives "96". Each is selected
                    // only if that text is in the list.
                    if (door.SlabLength <= 80.75)
                    {
                        if (OpeningHeightComboBox.Items.Contains("80"))
                        {
                            OpeningHeightComboBox.SelectedItem = "80";
                        }
                        else
                        {
                            OpeningHeightComboBox.SelectedItem = null;
                        }
                    }
                    else if (door.SlabLength > 80.75 && door.SlabLength < 85)
                    {
                        if (OpeningHeightComboBox.Items.Contains("84"))
                        {
                            OpeningHeightComboBox.SelectedItem = "84";
                        }
                        else
                        {
                            OpeningHeightComboBox.SelectedItem = null;
                        }
                    }
                    else if (door.SlabLength >= 85)
                    {
                        if (OpeningHeightComboBox.Items.Contains("96"))
                        {
                            OpeningHeightComboBox.SelectedItem = "96";
                        }
                        else
                        {
                            OpeningHeightComboBox.SelectedItem = null;
                        }
                    }
                }

                else
                {
                    if (door.SlabLength <= 80.75)
                    {
                        if (OpeningHeightComboBox.Items.Contains("80"))
                        {
                            OpeningHeightComboBox.SelectedItem = "80";
                        }
                        else
                        {
                            OpeningHeightComboBox.SelectedItem = null;
                        }
                    }
                    else if (door.SlabLength > 80.75 && door.SlabLength < 85)
                    {
                        if (OpeningHeightComboBox.Items.Contains("84"))
                        {
                            OpeningHeightComboBox.SelectedItem = "84";
                        }
                        else
                        {
                            OpeningHeightComboBox.SelectedItem = null;
                        }
                    }
                    else if (door.SlabLength >= 85)
                    {
                        if (OpeningHeightComboBox.Items.Contains("96"))
                        {
                            OpeningHeightComboBox.SelectedItem = "96";
                        }
                        else
                        {
                            OpeningHeightComboBox.SelectedItem = null;
                        }
                    }
                }
            }
            // A one-item list is always selected, whatever the rules above chose.
            if (OpeningHeightComboBox.Items.Count == 1)
            {
                // Selecting index 0 raises OpeningHeightComboBox_SelectedIndexChanged, which sets
                // an unmeasured door's slab length from that item.
                OpeningHeightComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Recomputes the door price from catalog lookups unless the price is overridden or reprice
        /// is off. Style, core, glass insert, panel and sticking are summed and multiplied by the
        /// system multiplier, and paint and size price are multiplied too. The system price is
        /// added once. Example: style 200, core 30, no glass, panel or sticking, multiplier 2,
        /// system 50, paint 40, size 25 gives (230*2) + 50 + (40*2) + (25*2) = 640, or 590 when
        /// ApplySizePrice is false.
        /// </summary>
        public void UpdateDoorPrice()
        {
            if (!reprice) return;
            if (!door.DoorPriceOverride)
            {
                DataLayer dataLayer = DataLayer.GetInstance();
                // Style, core and system prices are looked up by text, while glass, sticking and
                // panel prices are looked up by id.
                decimal stylePrice = dataLayer.GetDoorStylePrice(door.Style);
                decimal secondPaintPrice = 0;
                // The second paint upcharge applies only when a second paint is set and differs
                // from the main paint. Picking the same paint for both sides adds nothing.
                if (door.SecondPaintID > 0 && door.PaintID != door.SecondPaintID)
                {
                    secondPaintPrice = dataLayer.GetSecondPaintUpcharge(door.SecondPaintID);
                }
                // The paint part is the door's stored PaintPrice, not a catalog lookup, plus the
                // second paint upcharge.
                decimal paintPrice = secondPaintPrice + door.PaintPrice;
                decimal corePrice = dataLayer.GetDoorCorePrice(door.Core);
                decimal systemPrice = dataLayer.GetDoorSystemPrice(door.System);
                decimal glassInsertPrice = dataLayer.GetGlassInsertPrice(door.GlassInsertID);
                decimal stickingPrice = dataLayer.GetStickingPrice(door.StickingID);
                decimal panelPrice = dataLayer.GetPanelPrice(door.PanelID);
                decimal doorSizePrice = 0;
                // A measured door is priced by its measured slab length. An unmeasured one is
                // priced by the selected height, with 1.375 used for an unset thickness and 80 for
                // an unset height. When the thickness is set but no height is selected, SizePrice
                // keeps whatever value it already held.
                if (door.IsMeasured)
                {
                    door.SizePrice = dataLayer.GetDoorSizePrice(door.CoreID, door.Thickness, door.SlabLength, door.StyleID);
                }
                else
                {
                    if (door.Thickness > 0 && OpeningHeightComboBox.SelectedItem != null)
                    {
                        door.SizePrice = dataLayer.GetDoorSizePrice(door.CoreID, door.Thickness, Convert.ToDouble(OpeningHeightComboBox.SelectedItem), door.StyleID);
                    }
                    else if (door.Thickness == 0 && OpeningHeightComboBox.SelectedItem != null)
                    {
                        door.SizePrice = dataLayer.GetDoorSizePrice(door.CoreID, 1.375, Convert.ToDouble(OpeningHeightComboBox.SelectedItem), door.StyleID);
                    }
                    else if (door.Thickness == 0 && OpeningHeightComboBox.SelectedItem == null)
                    {
                        door.SizePrice = dataLayer.GetDoorSizePrice(door.CoreID, 1.375, 80, door.StyleID);
                    }
                }
                doorSizePrice = door.SizePrice;
                // Example: with a multiplier of 2, every part is doubled except the system price,
                // which is added once.
                int multiplier = dataLayer.GetDoorSystemMultiplier(door.System);
                secondPaintPrice = 0;
                if (door.SecondPaintID > 0 && door.PaintID != door.SecondPaintID)
                {
                    secondPaintPrice = dataLayer.GetSecondPaintUpcharge(door.SecondPaintID);
                }
                // When ApplySizePrice is false, the size price is still computed and stored on the
                // door but left out of the total.
                if (door.ApplySizePrice)
                {
                    door.DoorPrice = ((stylePrice +
                                       corePrice +
                                       glassInsertPrice +
                                       panelPrice +
                                       stickingPrice) * multiplier) +
                                      systemPrice + (paintPrice * multiplier) + (doorSizePrice * multiplier);
                }
                else
                {
                    door.DoorPrice = ((stylePrice +
                                       corePrice +
                                       glassInsertPrice +
                                       panelPrice +
                                       stickingPrice) * multiplier) +
                                      systemPrice + (paintPrice * multiplier);

                }
                PriceTextBox.Text = door.DoorPrice.ToString("C");
                // Cleared after a computed price, so UpdatePriceColors shows the box in black.
                door.DoorPriceOverride = false;
                UpdatePriceColors();
                // While loading, the price is recomputed and shown, but no UpdatePrice is raised
                // and nothing is saved here.
                if (!isLoading)
                {
                    OnUpdatePrice(new EventArgs());
                    FileSystem.SaveJobToJambscan(parent.Job, false);
                }
            }
        }

        /// <summary>
        /// Sums the catalog prices of the main hardware, finish and function with each extra item's
        /// stored Price. Extra prices are fixed when the item is added. Example: 120 + 15 + 10 +
        /// extras 35 and 20 gives 200. Nothing is recomputed while HardwarePriceOverride is set.
        /// </summary>
        public void UpdateHardwarePrice()
        {
            if (!door.HardwarePriceOverride)
            {
                DataLayer dataLayer = DataLayer.GetInstance();
                long hardwareID = door.HardwareID;
                long finishID = door.HardwareFinishID;
                long functionID = door.HardwareFunctionID;
                decimal mainHardwarePrice = dataLayer.GetHardwarePrice(hardwareID);
                decimal mainHardwareFinishPrice = dataLayer.GetHardwareFinishPrice(finishID);
                // The function price lookup takes both the hardware id and the function id.
                decimal mainHardwareFunctionPrice = dataLayer.GetHardwareFunctionPrice(hardwareID, functionID);
                decimal extraHardwarePrice = 0;
                foreach (ExtraHardware item in door.ExtraHardware)
                {
                    extraHardwarePrice += item.Price;
                }
                dataLayer.GetHardwareMultiplier(door.System, door.Tastragal);
                door.HardwarePrice = mainHardwarePrice + mainHardwareFinishPrice + mainHardwareFunctionPrice + extraHardwarePrice;
                HardwarePriceTextBox.Text = door.HardwarePrice.ToString("C");
                // While loading, no UpdatePrice is raised. This method saves nothing itself.
                if (!isLoading)
                {
                    OnUpdatePrice(new EventArgs());
                }
                UpdatePriceColors();
            }
        }

        /// <summary>
        /// A finish change clears the hardware price override. door.UpdateHingeHardware is called
        /// and the list is reloaded from door.ExtraHardware, since that call can change it.
        /// </summary>
        private void HardwareFinishComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                if (HardwareFinishComboBox.SelectedItem != null)
                {
                    KeyValuePriceData priceData = (KeyValuePriceData)HardwareFinishComboBox.SelectedItem;
                    door.HardwarePriceOverride = false;
                    door.HardwareFinish = priceData.Text;
                    door.HardwareFinishID = priceData.ID;
                    if (priceData.PriceOverride > 0)
                    {
                        door.MainHardwareFinishPrice = priceData.PriceOverride;
                    }
                    else
                    {
                        door.MainHardwareFinishPrice = priceData.Price;
                    }
                    if (!isLoading)
                    {
                        door.UpdateHingeHardware();
                        PopulateExtraHardwareBox();
                    }
                    UpdateHardwarePrice();
                    UpdateMeasureButtonAppearance();
                }
                // Saves even when the finish selection was cleared to null.
                FileSystem.SaveJobToJambscan(door.ParentJob, false);
            }
        }

        /// <summary>
        /// Handles a change of family. Style, core and paint lists are reloaded for the family, the
        /// height list is emptied until the next UpdateHeightDropDown, type defaults are applied,
        /// and ids no longer offered are dropped before the surviving ones are reselected.
        /// </summary>
        private void FamilyComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                if (FamilyComboBox.SelectedItem != null)
                {
                    KeyValuePriceData priceData = (KeyValuePriceData)FamilyComboBox.SelectedItem;
                    // Text and id are stored first, because UpdateGlassInsertVisibility,
                    // DisplayDoorOptionsIfNeeded and DefaultDoorValuesOnType all read door.Family.
                    door.Family = priceData.Text;
                    door.FamilyID = priceData.ID;
                    // The style, core and paint lists are rebuilt for the new family. The system
                    // list is not rebuilt here.
                    PopulateStyleComboBoxFromDatabase(priceData.ID);
                    PopulateCoreComboBoxFromDatabase(priceData.ID, door.StyleID);
                    PopulatePaintComboBoxFromDatabase(priceData.ID);
                    ClearDoorHeightsDropdown();
                    UpdateMeasureButtonAppearance();
                    UpdateGlassInsertVisibility();
                    DisplayDoorOptionsIfNeeded();
                    // Applies type defaults and overwrites any thickness and hinge size chosen
                    // before the family change.
                    DefaultDoorValuesOnType();
                    InvalidateNonexistingIDs();
                    // isLoading is false here, so a reselection that changes a combo runs that
                    // combo's handler. The core and paint lists were just rebuilt, so their
                    // reselection runs the core and paint handlers.
                    if (door.SystemID != 0)
                    {
                        SetSelectedItem(DoorSystemComboBox, door.SystemID);
                    }
                    if (door.CoreID != 0)
                    {
                        SetSelectedItem(CoreComboBox, door.CoreID);
                    }
                    if (door.PaintID != 0)
                    {
                        SetSelectedItem(PaintComboBox, door.PaintID);
                    }
                    if (door.Family.Contains("Entry"))
                    {
                        door.HandleBackset = 0;
                    }
                    // Hinge hardware is rebuilt for the defaults applied above, then the list is
                    // reloaded from the door.
                    door.UpdateHingeHardware();
                    PopulateExtraHardwareBox();
                    PerformRevalidationIfNeeded();
                }
                else
                {
                    // A null family selection only reprices and saves.
                    UpdateDoorPrice();
                }
                FileSystem.SaveJobToJambscan(door.ParentJob, false);
            }
        }

        private void ClearDoorHeightsDropdown()
        {
            OpeningHeightComboBox.Items.Clear();
        }

        private void MoreHardwareButton_Click(object sender, EventArgs e)
        {
            // Only flips the flag and the arrow image. The container resizes the row in response
            // to ResizeLine.
            addlHardwareExpanded = !addlHardwareExpanded;
            if (addlHardwareExpanded)
            {
                MoreHardwareButton.Image = Properties.Resources.blk_arrow2;
            }
            else
            {
                MoreHardwareButton.Image = Properties.Resources.blk_arrow;
            }
            OnResizeLine(new EventArgs());
            FileSystem.SaveJobToJambscan(parent.Job, false);
        }

        /// <summary>
        /// An extra item needs a name and a finish. It also needs a function, rosette or handing
        /// whenever that picker is visible, and otherwise nothing is added. A name can only be
        /// chosen after a type, because the name list is filled from the selected type.
        /// </summary>
        private void AddHardwareButton_Click(object sender, EventArgs e)
        {
            if (HardwareNameComboBox.SelectedItem != null && ExtraHardwareFinishComboBox.SelectedItem != null)
            {
                if (ExtraHardwareFunctionComboBox.Visible && ExtraHardwareFunctionComboBox.SelectedItem == null)
                {
                }
                else
                {
                    KeyValuePriceData hardwarePrice = (KeyValuePriceData)HardwareNameComboBox.SelectedItem;
                    KeyValuePriceData finishPrice = (KeyValuePriceData)ExtraHardwareFinishComboBox.SelectedItem;
                    KeyValuePriceData typePrice = (KeyValuePriceData)HardwareTypeComboBox.SelectedItem;
                    KeyValuePriceData functionPrice = null;
                    if (ExtraHardwareFunctionComboBox.Visible)
                    {
                        functionPrice = (KeyValuePriceData)ExtraHardwareFunctionComboBox.SelectedItem;
                    }
                    if (ExtraHardwareRosetteComboBox.Visible && ExtraHardwareRosetteComboBox.SelectedItem == null)
                    {
                        return;
                    }
                    if (ExtraHardwareHandingComboBox.Visible && ExtraHardwareHandingComboBox.SelectedItem == null)
                    {
                        return;
                    }
                    decimal hardwarePriceValue = 0;
                    decimal finishPriceValue = 0;
                    decimal functionPriceValue = 0;
                    long functionId = 0;
                    string functionText = "";
                    long rosetteId = 0;
                    string rosetteText = "";
                    // A positive PriceOverride takes precedence over the catalog Price. The same
                    // rule holds for the finish and function.
                    if (hardwarePrice.PriceOverride > 0)
                    {
                        hardwarePriceValue = hardwarePrice.PriceOverride;
                    }
                    else
                    {
                        hardwarePriceValue = hardwarePrice.Price;
                    }
                    if (finishPrice.PriceOverride > 0)
                    {
                        finishPriceValue = finishPrice.PriceOverride;
                    }
                    else
                    {
                        finishPriceValue = finishPrice.Price;
                    }
                    if (functionPrice != null)
                    {
                        if (functionPrice.PriceOverride > 0)
                        {
                            functionPriceValue = functionPrice.PriceOverride;
                        }
                        else
                        {
                            functionPriceValue = functionPrice.Price;
                        }
                        functionId = functionPrice.ID;
                        functionText = functionPrice.Text;
                    }
                    else
                    {
                        functionPriceValue = 0;
                    }
                    if (ExtraHardwareRosetteComboBox.Visible)
                    {
                        KeyValuePriceData rosetteItem = (KeyValuePriceData)ExtraHardwareRosetteComboBox.SelectedItem;
                        rosetteId = rosetteItem.ID;
                        rosetteText = rosetteItem.Text;
                    }
                    // Example: function "Passage", hardware "Lever", rosette "Round" and finish
                    // "Satin" give "Passage Lever (Round, Satin)". Without a function the text is
                    // "Lever (Satin)".
                    string itemText = "";
                    if (functionPrice != null && functionId > 0)
                    {
                        if (rosetteId > 0)
                        {
                            itemText = functionPrice.Text + " " + hardwarePrice.Text + " (" + rosetteText + ", " + finishPrice.Text + ")";
                        }
                        else
                        {
                            itemText = functionPrice.Text + " " + hardwarePrice.Text + " (" + finishPrice.Text + ")";
                        }
                    }
                    else
                    {
                        itemText = hardwarePrice.Text + " (" + finishPrice.Text + ")";
                    }
                    // A visible handing picker gives Left = 1 and anything else 2. When it is
                    // hidden, handed hardware defaults to 1, and door.HardwareHasHanding is set
                    // from this item's hardware.
                    int handingId = 0;
                    if (ExtraHardwareHandingComboBox.Visible)
                    {
                        if (ExtraHardwareHandingComboBox.SelectedItem.ToString() == "Left")
                        {
                            handingId = 1;
                        }
                        else
                        {
                            handingId = 2;
                        }
                    }
                    else
                    {
                        bool hasHanding = DataLayer.GetInstance().IsHardwareHanded(hardwarePrice.ID);
                        door.HardwareHasHanding = hasHanding;
                        if (hasHanding)
                        {
                            handingId = 1;
                        }
                    }
                    // A deadbolt sets the lockset boring to "Deadbolt" unless the door is already
                    // measured.
                    if (typePrice.Text.Contains("Deadbolt"))
                    {
                        UpdateLocksetBoringIfNeeded("Deadbolt");
                    }
                    // The last argument is always false for items added from this button.
                    ExtraHardware extraHardware = new ExtraHardware(itemText, hardwarePrice.Text, hardwarePrice.ID, typePrice.Text, hardwarePriceValue,
                                                              finishPrice.Text, finishPrice.ID, finishPriceValue,
                                                              functionText, functionId, functionPriceValue,
                                                              handingId, rosetteId, rosetteText, false);
                    // Added to the door first and then to the list box directly, without reloading
                    // the whole list.
                    door.AddExtraHardware(extraHardware);
                    HardwareListBox.Items.Add(extraHardware);
                    // Repriced after adding so that the new item's fixed Price is part of the
                    // hardware total, unless a hardware override is set.
                    UpdateHardwarePrice();
                    FileSystem.SaveJobToJambscan(door.ParentJob, false);
                }
            }
        }

        private void DeleteHardwareButton_Click(object sender, EventArgs e)
        {
            // Removes the selected item object from both the door and the list.
            // UpdateHardwarePrice then leaves its Price out of the sum unless an override is set.
            if (HardwareListBox.SelectedItem != null)
            {
                ExtraHardware extraHardware = (ExtraHardware)HardwareListBox.SelectedItem;
                door.RemoveExtraHardware(extraHardware);
                HardwareListBox.Items.Remove(extraHardware);
                UpdateHardwarePrice();
                FileSystem.SaveJobToJambscan(door.ParentJob, false);
            }
        }

        /// <summary>
        /// Decimal.Parse with NumberStyles.Currency accepts the "C" text this box displays, such as
        /// "$1,234.50". Text that fails to parse becomes 0. Empty text is always reformatted and
        /// saved, even if the labor price was already 0.
        /// </summary>
        private void LaborPriceTextBox_Leave(object sender, EventArgs e)
        {
            // The labor price has no override flag and is never recomputed in this control, so the
            // typed value stands as entered.
            decimal previousPrice = door.LaborPrice;
            TextBox textBox = (TextBox)sender;
            try
            {
                door.LaborPrice = Decimal.Parse(textBox.Text, System.Globalization.NumberStyles.Currency);
            }
            catch
            {
                door.LaborPrice = 0;
            }
            FieldTimeoutTimer.Enabled = false;
            if (previousPrice != door.LaborPrice || textBox.Text.Length == 0)
            {
                textBox.Text = door.LaborPrice.ToString("C");
                OnUpdatePrice(new EventArgs());
                FileSystem.SaveJobToJambscan(door.ParentJob, false);
            }
        }

        private void MatchingHingeComboBox_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles a change of core. Fire Door and any "Fiber" core force a 1.75 thickness and a 4
        /// inch hinge. Other cores keep the current thickness if the catalog offers it for this
        /// core, style and slab length, else take the first offered value. An empty catalog list
        /// keeps the current thickness. Hinge size becomes 3.5, or 4.0 for Entry families.
        /// </summary>
        private void CoreComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                if (CoreComboBox.SelectedItem != null)
                {
                    KeyValuePriceData priceData = (KeyValuePriceData)CoreComboBox.SelectedItem;
                    door.DoorPriceOverride = false;
                    door.CoreID = priceData.ID;
                    if (priceData.PriceOverride > 0)
                    {
                        door.CorePrice = priceData.PriceOverride;
                    }
                    else
                    {
                        door.CorePrice = priceData.Price;
                    }
                    door.Core = priceData.Text;
                    // Fire Door is matched on the exact text, while Fiber is matched anywhere in
                    // the core text.
                    if (door.Core == "Fire Door")
                    {
                        door.Thickness = 1.75;
                        door.HingeSize = 4;
                        door.UpdateHingeHardware();
                        PopulateExtraHardwareBox();
                    }
                    else if (door.Core.Contains("Fiber"))
                    {
                        door.Thickness = 1.75;
                        door.HingeSize = 4;
                        door.UpdateHingeHardware();
                        PopulateExtraHardwareBox();
                    }
                    else
                    {
                        long coreID = door.CoreID;
                        long styleID = door.StyleID;
                        double slabLength = door.SlabLength;
                        ArrayList thicknesses = DataLayer.GetInstance().GetDoorThicknesses(coreID, styleID, slabLength);
                        bool thickessExists = false;
                        // The catalog list is iterated as double, so its items must be boxed
                        // doubles.
                        foreach (double thickness in thicknesses)
                        {
                            if (door.Thickness == thickness)
                            {
                                thickessExists = true;
                                break;
                            }
                        }
                        if (!thickessExists)
                        {
                            if (thicknesses.Count > 0)
                            {
                                // Example: a door at 1.375 with catalog thicknesses 1.75 and 2.0
                                // becomes 1.75.
                                door.Thickness = (double)thicknesses[0];
                            }
                        }
                        door.HingeSize = 3.5;
                        // door.Family must be set here, since Contains is called on it directly.
                        if (door.Family.Contains("Entry"))
                        {
                            door.HingeSize = 4.0;
                        }
                        door.UpdateHingeHardware();
                        PopulateExtraHardwareBox();
                    }
                    // The thickness list is rebuilt after the thickness is chosen, so the combo
                    // reflects the new core and style.
                    PopulateThicknessComboBox(door.StyleID, door.CoreID, door.SlabLength);
                    // Both combos are reselected after the rebuild. With isLoading false, a
                    // changed selection runs the hinge size and thickness handlers.
                    SetSelectedDouble(HingeSizeComboBox, door.HingeSize);
                    SetSelectedDouble(ThicknessComboBox, door.Thickness);
                    UpdateDoorPrice();
                    UpdateMeasureButtonAppearance();
                    UpdateHeightDropDown();
                    if (Door.IsMeasured)
                    {
                        revalidationIsNeeded = true;
                    }
                    PerformRevalidationIfNeeded();
                }
                FileSystem.SaveJobToJambscan(parent.Job, false);
            }
        }

        /// <summary>
        /// Handles a change of paint. A "No Finish" paint is mirrored into the second paint list
        /// when that list contains an item with the same text. For an exterior door with no second
        /// paint, the second paint is matched to the main paint's id, which raises its change
        /// handler.
        /// </summary>
        private void PaintComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                if (PaintComboBox.SelectedItem != null)
                {
                    KeyValuePriceData priceData = (KeyValuePriceData)PaintComboBox.SelectedItem;
                    door.DoorPriceOverride = false;
                    door.PaintID = priceData.ID;
                    if (priceData.Text == "No Finish")
                    {
                        foreach (KeyValuePriceData item in SecondPaintComboBox.Items)
                        {
                            if (item.Text == priceData.Text)
                            {
                                // Selecting the matching item raises
                                // IntPaintComboBox_SelectedIndexChanged, which writes the second
                                // paint and reprices before PaintPrice is updated below.
                                SecondPaintComboBox.SelectedItem = item;
                                break;
                            }
                        }
                    }
                    if (priceData.PriceOverride > 0)
                    {
                        door.PaintPrice = priceData.PriceOverride;
                    }
                    else
                    {
                        door.PaintPrice = priceData.Price;
                    }
                    door.Paint = priceData.Text;
                    // Reprices with the new PaintPrice, so any price computed through the second
                    // paint handler above is replaced.
                    UpdateDoorPrice();
                    UpdateMeasureButtonAppearance();
                    DisplayDoorOptionsIfNeeded();
                    if (door.IsExterior())
                    {
                        if (door.SecondPaintID == 0)
                        {
                            SetSelectedItem(SecondPaintComboBox, door.PaintID);
                        }
                    }
                    PerformRevalidationIfNeeded();
                }
                else
                {
                    UpdateDoorPrice();
                }
                FileSystem.SaveJobToJambscan(door.ParentJob, false);
                // A second call made after the save. It returns at once when the first call has
                // already cleared revalidationIsNeeded.
                PerformRevalidationIfNeeded();
            }
        }

        /// <summary>
        /// Parses item text such as "3 Standard" into 3 hinges with matching false. "Standard" is
        /// compared through STANDARD_LOCKSET_BORING. This handler has no isLoading guard, so
        /// programmatic selections also rebuild hinge hardware and save.
        /// </summary>
        private void HingeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (HingeComboBox.SelectedItem != null)
            {
                string hingeSelection = HingeComboBox.SelectedItem.ToString();
                if (hingeSelection == "None")
                {
                    door.HingesPerDoor = 0;
                }
                else
                {
                    // Example: "4 Matching" gives spaceIndex 1, so the text before it parses to 4
                    // hinges.
                    int spaceIndex = hingeSelection.IndexOf(" ");
                    door.HingesPerDoor = Convert.ToInt32(hingeSelection.Substring(0, spaceIndex));
                    if (hingeSelection.Contains(STANDARD_LOCKSET_BORING))
                    {
                        door.HingesMatchLockset = false;
                    }
                    else
                    {
                        door.HingesMatchLockset = true;
                    }
                }
                // Runs for "None" as well, so hinge hardware is rebuilt for a count of 0.
                door.UpdateHingeHardware();
                PopulateExtraHardwareBox();
                UpdateMeasureButtonAppearance();
                // Hinge hardware can change door.ExtraHardware, whose stored prices feed the
                // hardware total.
                UpdateHardwarePrice();
                FileSystem.SaveJobToJambscan(parent.Job, false);
                PerformRevalidationIfNeeded();
            }
        }

        /// <summary>
        /// A function whose name contains "Dummy" sets the lockset boring to "None" unless the door
        /// is measured.
        /// </summary>
        private void HardwareFunctionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                if (HardwareFunctionComboBox.SelectedItem != null)
                {
                    KeyValuePriceData priceData = (KeyValuePriceData)HardwareFunctionComboBox.SelectedItem;
                    door.HardwarePriceOverride = false;
                    door.HardwareHandleFunction = priceData.Text;
                    door.HardwareFunctionID = priceData.ID;
                    if (priceData.PriceOverride > 0)
                    {
                        door.MainHardwareFunctionPrice = priceData.PriceOverride;
                    }
                    else
                    {
                        door.MainHardwareFunctionPrice = priceData.Price;
                    }
                    if (!isLoading)
                    {
                        door.UpdateHingeHardware();
                        PopulateExtraHardwareBox();
                    }
                    if (priceData.Text.Contains("Dummy"))
                    {
                        UpdateLocksetBoringIfNeeded("None");
                    }
                    UpdateHardwarePrice();
                    UpdateMeasureButtonAppearance();
                }
                FileSystem.SaveJobToJambscan(door.ParentJob, false);
            }
        }

        /// <summary>
        /// Handles a change of opening height. For an unmeasured door the chosen height becomes the
        /// slab length, and this part runs even while loading. That is how SetDoorHeightDropDown's
        /// default, such as "80", reaches door.SlabLength during PopulateValues.
        /// </summary>
        private void OpeningHeightComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!door.IsMeasured)
                {
                    double length = Convert.ToDouble(OpeningHeightComboBox.SelectedItem);
                    long styleID = door.StyleID;
                    long coreID = door.CoreID;
                    door.SlabLength = length;
                    // Thicknesses are reloaded for the exact chosen height and the door's
                    // thickness is reselected in that list.
                    PopulateThicknessComboBox(styleID, coreID, length);
                    SetSelectedDouble(ThicknessComboBox, door.Thickness);
                }
                else
                {
                    // A measured door keeps its measured length. Changing the height only marks it
                    // for revalidation.
                    if (!isLoading)
                    {
                        revalidationIsNeeded = true;
                        PerformRevalidationIfNeeded();
                    }
                }
            }
            catch
            {
            }
            // Repricing and saving happen even if the parse above threw, because the exception is
            // swallowed.
            if (!isLoading)
            {
                UpdateDoorPrice();
                FileSystem.SaveJobToJambscan(door.ParentJob, false);
                UpdateMeasureButtonAppearance();
            }
        }

        private void GlassInsertComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                // The catalog Price is used with no PriceOverride check, unlike the style, system,
                // core and paint handlers.
                KeyValuePriceData priceData = (KeyValuePriceData)GlassInsertComboBox.SelectedItem;
                door.DoorPriceOverride = false;
                door.GlassInsertID = priceData.ID;
                door.GlassInsertPrice = priceData.Price;
                door.GlassInsert = priceData.Text;
                UpdateDoorPrice();
                UpdateMeasureButtonAppearance();
                FileSystem.SaveJobToJambscan(door.ParentJob, false);
            }
        }

        private void CopyValuesButton_Click(object sender, EventArgs e)
        {
            string message = "Are you sure you want to copy this door's values?";
            string caption = "Confirm";
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            if (MessageBox.Show(this, message, caption, buttons) == DialogResult.Yes)
            {
                // Only raises CopyLineValues. This control copies nothing itself.
                OnCopyLineValues(new EventArgs());
            }
        }

        /// <summary>
        /// The type's ID is cast to int for the catalog query.
        /// </summary>
        private void HardwareTypeComboBox_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (HardwareTypeComboBox.SelectedItem != null)
            {
                KeyValuePriceData priceData = (KeyValuePriceData)HardwareTypeComboBox.SelectedItem;
                PopulateHardwareNamesComboBoxFromDatabase((int)priceData.ID);
                // The type id decides whether the function picker is shown.
                DisplayExtraHardwareFunction(priceData.ID);
                FileSystem.SaveJobToJambscan(parent.Job, false);
            }
        }

        /// <summary>
        /// The rosette picker is shown only when the catalog returns at least one rosette. The
        /// handing list is rebuilt on every name change, which clears any earlier handing choice.
        /// </summary>
        private void HardwareNameComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (HardwareNameComboBox.SelectedItem != null)
            {
                KeyValuePriceData priceData = (KeyValuePriceData)HardwareNameComboBox.SelectedItem;
                PopulateExtraHardwareFinishComboBoxFromDatabase((int)priceData.ID);
                PopulateExtraHardwareFunctionsComboBoxFromDatabase(priceData.ID);
                PopulateExtraHardwareRosetteComboBoxFromDatabase(priceData.ID);
                bool isHanded = DataLayer.GetInstance().IsHardwareHanded(priceData.ID);
                bool showRosette = ExtraHardwareRosetteComboBox.Items.Count > 0;
                // Handing visibility comes from the catalog. The list is refilled after it, so
                // nothing is selected and a visible handing picker holds back
                // AddHardwareButton_Click until a side is chosen.
                DisplayExtraHardwareHanding(isHanded);
                PopulateExtraHardwareHandingComboBox();
                DisplayExtraHardwareRosette(showRosette);
                FileSystem.SaveJobToJambscan(parent.Job, false);
            }
        }

        /// <summary>
        /// Only hardware types with ID 1 or 9 show the function picker. For any other type the list
        /// is refilled for hardware 0, so no stale function is picked when adding.
        /// </summary>
        private void DisplayExtraHardwareFunction(long hardwareType)
        {
            if (hardwareType == 1 || hardwareType == 9)
            {
                ExtraHardwareFunctionLabel.Visible = true;
                ExtraHardwareFunctionComboBox.Visible = true;
            }
            else
            {
                ExtraHardwareFunctionLabel.Visible = false;
                ExtraHardwareFunctionComboBox.Visible = false;
                // Loading for hardware 0 replaces the function list, so a function left over from
                // an earlier name is not carried into the next item.
                PopulateExtraHardwareFunctionsComboBoxFromDatabase(0);
            }
        }

        private void DisplayExtraHardwareHanding(bool visible)
        {
            ExtraHardwareHandingLabel.Visible = visible;
            ExtraHardwareHandingComboBox.Visible = visible;
        }

        private void DisplayExtraHardwareRosette(bool visible)
        {
            ExtraHardwareRosetteLabel.Visible = visible;
            ExtraHardwareRosetteComboBox.Visible = visible;
        }

        /// <summary>
        /// Any stored id missing from its current list is reset to 0, together with its text and
        /// price. An id of 0 also counts as missing unless some item has ID 0. Function and rosette
        /// are checked only when the hardware has them. Handing is checked against HandingComboBox,
        /// which holds only "None" while hidden.
        /// </summary>
        private void InvalidateNonexistingIDs()
        {
            bool priceShouldUpdate = false;
            // Example: after a family change whose style list lacks the door's style, StyleID,
            // Style and StylePrice become 0, "" and 0, and the door is repriced at the end.
            if (!FindSelectedItem(DoorStyleComboBox, door.StyleID))
            {
                door.StyleID = 0;
                door.Style = "";
                door.StylePrice = 0;
                priceShouldUpdate = true;
            }
            if (!FindSelectedItem(FamilyComboBox, door.FamilyID))
            {
                door.FamilyID = 0;
                door.Family = "";
                priceShouldUpdate = true;
            }
            if (!FindSelectedItem(DoorSystemComboBox, door.SystemID))
            {
                door.SystemID = 0;
                door.System = "";
                door.SystemPrice = 0;
                priceShouldUpdate = true;
            }
            if (!FindSelectedItem(CoreComboBox, door.CoreID))
            {
                door.CoreID = 0;
                door.Core = "";
                door.CorePrice = 0;
                priceShouldUpdate = true;
            }
            if (!FindSelectedItem(PaintComboBox, door.PaintID))
            {
                door.PaintID = 0;
                door.Paint = "";
                door.PaintPrice = 0;
                priceShouldUpdate = true;
            }
            if (!FindSelectedItem(HardwareComboBox, door.HardwareID))
            {
                door.HardwareID = 0;
                // For main hardware, the HardwareHandle text and the total HardwarePrice are
                // cleared along with the id.
                door.HardwareHandle = "";
                door.HardwarePrice = 0;
                priceShouldUpdate = true;
            }
            if (!FindSelectedItem(HardwareFinishComboBox, door.HardwareFinishID))
            {
                door.HardwareFinishID = 0;
                door.HardwareFinish = "";
                door.MainHardwareFinishPrice = 0;
                priceShouldUpdate = true;
            }
            if (!FindSelectedItem(GlassInsertComboBox, door.GlassInsertID))
            {
                door.GlassInsertID = 0;
                door.GlassInsert = "";
                door.GlassInsertPrice = 0;
                priceShouldUpdate = true;
            }
            if (door.HardwareHasFunction)
            {
                if (!FindSelectedItem(HardwareFunctionComboBox, door.HardwareFunctionID))
                {
                    door.HardwareFunctionID = 0;
                    door.HardwareHandleFunction = "";
                    door.MainHardwareFunctionPrice = 0;
                    priceShouldUpdate = true;
                }
            }
            if (door.HardwareHasRosette)
            {
                if (!FindSelectedItem(RosetteComboBox, door.HardwareRosetteID))
                {
                    // A missing rosette is reset without setting priceShouldUpdate, since the door
                    // price does not include the rosette.
                    door.HardwareRosetteID = 0;
                    door.HardwareHandleRosette = "";
                }
            }
            if (door.HardwareHasHanding)
            {
                // Example: id 1 gives "Left", and if the hidden list holds only "None" the id
                // becomes 0. Id 0 gives "", which no list holds, so it stays 0.
                string handing = "";
                if (door.HardwareHandingID == 1)
                {
                    handing = "Left";
                }
                else if (door.HardwareHandingID == 2)
                {
                    handing = "Right";
                }
                if (!HandingComboBox.Items.Contains(handing))
                {
                    door.HardwareHandingID = 0;
                }
            }
            // UpdateDoorPrice still honours the override and reprice flags.
            if (priceShouldUpdate)
            {
                UpdateDoorPrice();
            }
        }

        /// <summary>
        /// Stores the flag and saves. No price is recomputed here.
        /// </summary>
        private void HandleAstragalChange(bool astragalPresent)
        {
            door.Tastragal = astragalPresent;
            FileSystem.SaveJobToJambscan(parent.Job, false);
        }

        /// <summary>
        /// Heights come from the catalog only when both style and core are set. Whole values are
        /// shown as "##" and others as "##.##", so 80 gives "80" and 79.25 gives "79.25". Ext.
        /// Prehung offers only "79.25". Without style and core, Entry families get "79.5" and all
        /// others "80".
        /// </summary>
        private void UpdateHeightDropDown()
        {
            if (door.StyleID > 0 && door.CoreID > 0)
            {
                if (door.System != null && door.System.Contains("Ext. Prehung"))
                {
                    OpeningHeightComboBox.Items.Clear();
                    OpeningHeightComboBox.Items.Add("79.25");
                }
                else
                {
                    // Catalog heights depend on style id, core id and the family text.
                    List<double> result = DataLayer.GetInstance().GetHeightsForStyle(door.StyleID, door.CoreID, door.Family);
                    OpeningHeightComboBox.Items.Clear();
                    foreach (double item in result)
                    {
                        if (item != Math.Floor(item))
                        {
                            OpeningHeightComboBox.Items.Add(item.ToString("##.##"));
                        }
                        else
                        {
                            OpeningHeightComboBox.Items.Add(item.ToString("##"));
                        }
                    }
                }
            }
            else if (door.Family != null)
            {
                if (door.Family.Contains("Entry"))
                {
                    OpeningHeightComboBox.Items.Clear();
                    OpeningHeightComboBox.Items.Add("79.5");
                }
                else
                {
                    OpeningHeightComboBox.Items.Clear();
                    OpeningHeightComboBox.Items.Add("80");
                }
            }
            else
            {
                OpeningHeightComboBox.Items.Clear();
                OpeningHeightComboBox.Items.Add("80");
            }
            // The list was just cleared, so the door's height has to be reselected against the new
            // items.
            SetDoorHeightDropDown();
        }

        /// <summary>
        /// Entering a price field starts a one-second timer. FieldTimeoutTimer_Tick moves focus on
        /// after three ticks without a key press.
        /// </summary>
        private void LaborPriceTextBox_Enter(object sender, EventArgs e)
        {
            fieldTimeCounter = 0;
            FieldTimeoutTimer.Enabled = true;
            currentField = LaborPriceTextBox;
        }

        private void FieldTimeoutTimer_Tick(object sender, EventArgs e)
        {
            fieldTimeCounter++;
            // With a 1000 ms interval, a counter above 2 means about three idle seconds. Moving
            // focus raises Leave, which stops the timer.
            if (fieldTimeCounter > 2)
            {
                // Moves forward to the next tab stop after currentField, including nested controls
                // and wrapping at the end.
                this.SelectNextControl(currentField, true, true, true, true);
            }
        }

        /// <summary>
        /// Any key press restarts the idle count, so auto-advance waits for three idle seconds
        /// after the last key.
        /// </summary>
        private void LaborPriceTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            fieldTimeCounter = 0;
        }

        private void TastragalCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            // Guarded, so the checked state set from the door during PopulateValues does not save.
            if (!isLoading)
            {
                HandleAstragalChange(TastragalCheckbox.Checked);
            }
        }

        /// <summary>
        /// GetHandingValue runs even while loading, so programmatic selections also update the
        /// door's handing id.
        /// </summary>
        private void HandingComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetHandingValue();
            if (!isLoading)
            {
                UpdateMeasureButtonAppearance();
                FileSystem.SaveJobToJambscan(parent.Job, false);
            }
        }

        /// <summary>
        /// A measured door keeps its lockset boring. Only "Deadbolt" and "None" are applied.
        /// </summary>
        private void UpdateLocksetBoringIfNeeded(string value)
        {
            if (!door.IsMeasured)
            {
                if (value == "Deadbolt")
                {
                    door.LocksetBoring = "Deadbolt";
                }
                else if (value == "None")
                {
                    door.LocksetBoring = "None";
                }
            }
        }

        private string SplitCamelCase(string str)
        {
            // Inserts spaces at case boundaries. For example "DoorStyle" becomes "Door Style", and
            // "HTMLPage" becomes "HTML Page" through the first pattern.
            return Regex.Replace(Regex.Replace(str, @"(\P{Ll})(\P{Ll}\p{Ll})", "$1 $2"), @"(\p{Ll})(\P{Ll})", "$1 $2");
        }

        /// <summary>
        /// Runs without an isLoading check. Every display path above keeps the texture picker
        /// hidden.
        /// </summary>
        private void TextureComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            KeyValuePriceData priceData = (KeyValuePriceData)TextureComboBox.SelectedItem;
            door.Texture = priceData.Text;
            door.TextureID = priceData.ID;
            FileSystem.SaveJobToJambscan(parent.Job, false);
            UpdateMeasureButtonAppearance();
        }

        /// <summary>
        /// Writes the second paint without checking isLoading, so selections made while loading
        /// also reach the door. UpdateDoorPrice follows because the second paint upcharge depends
        /// on it.
        /// </summary>
        private void IntPaintComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            KeyValuePriceData priceData = (KeyValuePriceData)SecondPaintComboBox.SelectedItem;
            door.SecondPaint = priceData.Text;
            door.SecondPaintID = priceData.ID;
            if (!isLoading)
            {
                UpdateMeasureButtonAppearance();
            }
            FileSystem.SaveJobToJambscan(parent.Job, false);
            // Runs even while loading. UpdateDoorPrice then only recomputes and shows the price,
            // without raising UpdatePrice.
            UpdateDoorPrice();
        }

        /// <summary>
        /// Saves the job, then validates the measure with this row passed to the validator.
        /// </summary>
        private void button1_Click_2(object sender, EventArgs e)
        {
            FileSystem.SaveJobToJambscan(parent.Job, false);
            MeasureValidator validator = new MeasureValidator(door);
            validator.ValidateMeasure(this);
        }

        /// <summary>
        /// A rosette change does not reprice. It only updates the door, the light and the saved
        /// job.
        /// </summary>
        private void RosetteComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                if (RosetteComboBox.SelectedItem != null)
                {
                    KeyValuePriceData priceData = (KeyValuePriceData)RosetteComboBox.SelectedItem;
                    door.HardwareHandleRosette = priceData.Text;
                    door.HardwareRosetteID = priceData.ID;
                    UpdateMeasureButtonAppearance();
                }
                FileSystem.SaveJobToJambscan(door.ParentJob, false);
            }
        }

        /// <summary>
        /// The click point is converted to this control's coordinates and shifted 250 pixels down
        /// before being passed to the hover listener.
        /// </summary>
        private void DoorPriceLinkLabel_Click(object sender, EventArgs e)
        {
            Point point = new Point(Cursor.Position.X, Cursor.Position.Y);
            Point local = this.PointToClient(point);
            PriceHoverEventArgs args = new PriceHoverEventArgs(door, local.X, local.Y + 250);
            OnShowPriceHover(args);
            FileSystem.SaveJobToJambscan(parent.Job, false);
        }
        
        private void HardwarePriceTextBox_Enter(object sender, EventArgs e)
        {
            fieldTimeCounter = 0;
            FieldTimeoutTimer.Enabled = true;
            currentField = HardwarePriceTextBox;
        }

        private void PriceTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            fieldTimeCounter = 0;
        }

        private void HardwarePriceTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            fieldTimeCounter = 0;
        }

        private void PriceTextBox_Enter(object sender, EventArgs e)
        {
            fieldTimeCounter = 0;
            FieldTimeoutTimer.Enabled = true;
            currentField = PriceTextBox;
        }

        /// <summary>
        /// Uses the catalog Price with no PriceOverride check, and it expects a non-null selection.
        /// </summary>
        private void StickingComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                KeyValuePriceData priceData = (KeyValuePriceData)StickingComboBox.SelectedItem;
                door.DoorPriceOverride = false;
                door.StickingID = priceData.ID;
                door.StickingPrice = priceData.Price;
                door.Sticking = priceData.Text;
                UpdateDoorPrice();
                UpdateMeasureButtonAppearance();
                FileSystem.SaveJobToJambscan(door.ParentJob, false);
            }
        }

        /// <summary>
        /// Same steps as the sticking handler, applied to the panel id, price and text.
        /// </summary>
        private void PanelComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                KeyValuePriceData priceData = (KeyValuePriceData)PanelComboBox.SelectedItem;
                door.DoorPriceOverride = false;
                door.PanelID = priceData.ID;
                door.PanelPrice = priceData.Price;
                door.Panel = priceData.Text;
                UpdateDoorPrice();
                UpdateMeasureButtonAppearance();
                FileSystem.SaveJobToJambscan(door.ParentJob, false);
            }
        }

        /// <summary>
        /// Repricing and the height list refresh run only when the value actually changed. The
        /// measure light is refreshed either way.
        /// </summary>
        private void ThicknessComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                double oldValue = door.Thickness;
                door.Thickness = Convert.ToDouble(ThicknessComboBox.SelectedItem.ToString());
                if (oldValue != door.Thickness)
                {
                    UpdateDoorPrice();
                    UpdateHeightDropDown();
                    FileSystem.SaveJobToJambscan(door.ParentJob, false);
                }
                UpdateMeasureButtonAppearance();
            }
        }
        /// <summary>
        /// Guarded by isLoading, so the hinge size selected during PopulateValues does not reach
        /// the door.
        /// </summary>
        private void HingeSizeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                door.HingeSize = Convert.ToDouble(HingeSizeComboBox.SelectedItem);
                door.UpdateHingeHardware();
                PopulateExtraHardwareBox();
                FileSystem.SaveJobToJambscan(parent.Job, false);
                UpdateMeasureButtonAppearance();
            }
        }

        /// <summary>
        /// A null or empty system shows the hinge size picker, as do Swing and Prehung systems.
        /// </summary>
        private void DisplayHingeSizeInfo()
        {
            if (door.System == null || door.System == "" || door.System.Contains("Swing") || door.System.Contains("Prehung"))
            {
                HingeSizeComboBox.Visible = true;
                HingeSizeLabel.Visible = true;
            }
            else
            {
                HingeSizeComboBox.Visible = false;
                HingeSizeLabel.Visible = false;
            }
        }


        /// <summary>
        /// The tooltip follows the measure state, and the door's InvalidMeasureReason is shown in
        /// preference to the generic text when it is not empty.
        /// </summary>
        private void InlineMeasureButton_MouseHover(object sender, EventArgs e)
        {
            if (door.IsMeasured && !door.IsMeasureValid)
            {
                string message = "The measure is currently invalid.";
                if (door.InvalidMeasureReason.Length > 0)
                {
                    message = door.InvalidMeasureReason;
                }
                ToolTip toolTip1 = new ToolTip();
                toolTip1.SetToolTip(this.InlineMeasureButton, message);
            }
            else if (door.IsMeasured && door.IsMeasureValid)
            {
                string message = "The door is measured and the measure is valid.";
                ToolTip toolTip1 = new ToolTip();
                toolTip1.SetToolTip(this.InlineMeasureButton, message);
            }
            else if (!door.IsMeasured)
            {
                string message = "The door has not been measured yet.";
                ToolTip toolTip1 = new ToolTip();
                toolTip1.SetToolTip(this.InlineMeasureButton, message);
            }
            else if (!door.Specified)
            {
                string message = "The door has not been fully specified.";
                ToolTip toolTip1 = new ToolTip();
                toolTip1.SetToolTip(this.InlineMeasureButton, message);
            }
        }

        /// <summary>
        /// Captures the index before a mouse-driven change, for the same-entry check and the cancel
        /// path.
        /// </summary>
        private void DoorSystemComboBox_MouseEnter(object sender, EventArgs e)
        {
            this.previousSystemIndex = this.DoorSystemComboBox.SelectedIndex;
        }

        /// <summary>
        /// Passes the door, not the row, so the container identifies the line by its door.
        /// </summary>
        private void MoveDownPictureBox_Click(object sender, EventArgs e)
        {
            OnMoveDown(new MoveEventArgs(door));
        }

        private void MoveUpPictureBox_Click(object sender, EventArgs e)
        {
            OnMoveUp(new MoveEventArgs(door));
        }

        /// <summary>
        /// Only refreshes the light and status. A save happens here only through OnStatusUpdate
        /// when a listener is attached.
        /// </summary>
        private void FamilyComboBox_Leave(object sender, EventArgs e)
        {
            UpdateMeasureButtonAppearance();
        }

        /// <summary>
        /// Typing updates the door and the light but does not save. The job is saved on Leave or
        /// when an item is selected.
        /// </summary>
        private void RoomLocationComboBox_TextUpdate(object sender, EventArgs e)
        {
            door.RoomLocation = RoomLocationComboBox.Text;
            UpdateMeasureButtonAppearance();
        }

        private void RoomLocationComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            door.RoomLocation = RoomLocationComboBox.Text;
            FileSystem.SaveJobToJambscan(parent.Job, false);
            UpdateMeasureButtonAppearance();
        }

        /// <summary>
        /// Refreshes the light whenever the pointer leaves the room box, even with no change, and
        /// each refresh can save through OnStatusUpdate.
        /// </summary>
        private void RoomLocationComboBox_MouseLeave(object sender, EventArgs e)
        {
            UpdateMeasureButtonAppearance();
        }

        /// <summary>
        /// Disposes the components container, which owns FieldTimeoutTimer. The child controls are
        /// disposed by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every child control, sets its position, font and list style, wires its handlers,
        /// and adds it to the row. The row is 1200 by 200, with the additional hardware group at y
        /// 97, below the 74-pixel collapsed height.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.RoomLocationComboBox = new System.Windows.Forms.ComboBox();
            this.DoorSystemComboBox = new System.Windows.Forms.ComboBox();
            this.DoorStyleComboBox = new System.Windows.Forms.ComboBox();
            this.CoreComboBox = new System.Windows.Forms.ComboBox();
            this.PaintComboBox = new System.Windows.Forms.ComboBox();
            this.HingeComboBox = new System.Windows.Forms.ComboBox();
            this.LineItemOpeningNumberLabel = new System.Windows.Forms.Label();
            this.InlineMeasureButton = new System.Windows.Forms.Button();
            this.HardwareComboBox = new System.Windows.Forms.ComboBox();
            this.LienItemHardwareLabel = new System.Windows.Forms.Label();
            this.HardwareFinishLineItemLabel = new System.Windows.Forms.Label();
            this.HardwareFinishComboBox = new System.Windows.Forms.ComboBox();
            this.MatchingHingeComboBox = new System.Windows.Forms.CheckBox();
            this.PriceLabel = new System.Windows.Forms.Label();
            this.DeleteItemButton = new System.Windows.Forms.Button();
            this.ItemNotesButton = new System.Windows.Forms.Button();
            this.HardwarePriceTextBox = new System.Windows.Forms.TextBox();
            this.PriceTextBox = new System.Windows.Forms.TextBox();
            this.FamilyComboBox = new System.Windows.Forms.ComboBox();
            this.AddHardwareButton = new System.Windows.Forms.Button();
            this.HardwareListBox = new System.Windows.Forms.ListBox();
            this.DeleteHardwareButton = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.LaborPriceTextBox = new System.Windows.Forms.TextBox();
            this.HardwareFunctionLabel = new System.Windows.Forms.Label();
            this.HardwareFunctionComboBox = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.OpeningHeightComboBox = new System.Windows.Forms.ComboBox();
            this.GlassInsertComboBox = new System.Windows.Forms.ComboBox();
            this.GlassInsertLabel = new System.Windows.Forms.Label();
            this.AdditionalHardwareGroupBox = new System.Windows.Forms.GroupBox();
            this.ExtraHardwareRosetteComboBox = new System.Windows.Forms.ComboBox();
            this.ExtraHardwareRosetteLabel = new System.Windows.Forms.Label();
            this.ExtraHardwareHandingComboBox = new System.Windows.Forms.ComboBox();
            this.ExtraHardwareHandingLabel = new System.Windows.Forms.Label();
            this.ExtraHardwareFunctionComboBox = new System.Windows.Forms.ComboBox();
            this.ExtraHardwareFunctionLabel = new System.Windows.Forms.Label();
            this.ExtraHardwareFinishComboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.HardwareNameComboBox = new System.Windows.Forms.ComboBox();
            this.HardwareTypeComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.CopyValuesButton = new System.Windows.Forms.Button();
            this.MoreHardwareButton = new System.Windows.Forms.Button();
            this.MoveDownPictureBox = new System.Windows.Forms.PictureBox();
            this.MoveUpPictureBox = new System.Windows.Forms.PictureBox();
            this.FieldTimeoutTimer = new System.Windows.Forms.Timer(this.components);
            this.HandingLabel = new System.Windows.Forms.Label();
            this.HandingComboBox = new System.Windows.Forms.ComboBox();
            this.TastragalCheckbox = new System.Windows.Forms.CheckBox();
            this.TextureComboBox = new System.Windows.Forms.ComboBox();
            this.TextureLabel = new System.Windows.Forms.Label();
            this.SecondPaintComboBox = new System.Windows.Forms.ComboBox();
            this.SecondPaintLabel = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.RosetteLabel = new System.Windows.Forms.Label();
            this.RosetteComboBox = new System.Windows.Forms.ComboBox();
            this.DoorPriceLinkLabel = new DevAge.Windows.Forms.LinkLabel();
            this.PanelLabel = new System.Windows.Forms.Label();
            this.PanelComboBox = new System.Windows.Forms.ComboBox();
            this.StickingLabel = new System.Windows.Forms.Label();
            this.StickingComboBox = new System.Windows.Forms.ComboBox();
            this.ThicknessLabel = new System.Windows.Forms.Label();
            this.ThicknessComboBox = new System.Windows.Forms.ComboBox();
            this.HingeSizeLabel = new System.Windows.Forms.Label();
            this.HingeSizeComboBox = new System.Windows.Forms.ComboBox();
            this.AdditionalHardwareGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MoveDownPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MoveUpPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // RoomLocationComboBox
            // 
            this.RoomLocationComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RoomLocationComboBox.FormattingEnabled = true;
            this.RoomLocationComboBox.Location = new System.Drawing.Point(90, 7);
            this.RoomLocationComboBox.Name = "RoomLocationComboBox";
            this.RoomLocationComboBox.Size = new System.Drawing.Size(98, 24);
            this.RoomLocationComboBox.TabIndex = 1;
            this.RoomLocationComboBox.SelectedIndexChanged += new System.EventHandler(this.RoomLocationComboBox_SelectedIndexChanged);
            this.RoomLocationComboBox.TextUpdate += new System.EventHandler(this.RoomLocationComboBox_TextUpdate);
            this.RoomLocationComboBox.Leave += new System.EventHandler(this.RoomLocationComboBox_Leave);
            this.RoomLocationComboBox.MouseLeave += new System.EventHandler(this.RoomLocationComboBox_MouseLeave);
            // 
            // DoorSystemComboBox
            // 
            this.DoorSystemComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DoorSystemComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DoorSystemComboBox.FormattingEnabled = true;
            this.DoorSystemComboBox.Location = new System.Drawing.Point(450, 7);
            this.DoorSystemComboBox.Name = "DoorSystemComboBox";
            this.DoorSystemComboBox.Size = new System.Drawing.Size(115, 24);
            this.DoorSystemComboBox.TabIndex = 2;
            this.DoorSystemComboBox.SelectedIndexChanged += new System.EventHandler(this.DoorSystemComboBox_SelectedIndexChanged);
            this.DoorSystemComboBox.MouseEnter += new System.EventHandler(this.DoorSystemComboBox_MouseEnter);
            // 
            // DoorStyleComboBox
            // 
            this.DoorStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DoorStyleComboBox.DropDownWidth = 200;
            this.DoorStyleComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DoorStyleComboBox.FormattingEnabled = true;
            this.DoorStyleComboBox.Location = new System.Drawing.Point(325, 7);
            this.DoorStyleComboBox.Name = "DoorStyleComboBox";
            this.DoorStyleComboBox.Size = new System.Drawing.Size(115, 24);
            this.DoorStyleComboBox.TabIndex = 3;
            this.DoorStyleComboBox.SelectedIndexChanged += new System.EventHandler(this.DoorStyleComboBox_SelectedIndexChanged);
            // 
            // CoreComboBox
            // 
            this.CoreComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CoreComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CoreComboBox.FormattingEnabled = true;
            this.CoreComboBox.Location = new System.Drawing.Point(575, 7);
            this.CoreComboBox.Name = "CoreComboBox";
            this.CoreComboBox.Size = new System.Drawing.Size(115, 24);
            this.CoreComboBox.TabIndex = 4;
            this.CoreComboBox.SelectedIndexChanged += new System.EventHandler(this.CoreComboBox_SelectedIndexChanged);
            // 
            // PaintComboBox
            // 
            this.PaintComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PaintComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PaintComboBox.FormattingEnabled = true;
            this.PaintComboBox.Location = new System.Drawing.Point(700, 7);
            this.PaintComboBox.Name = "PaintComboBox";
            this.PaintComboBox.Size = new System.Drawing.Size(115, 24);
            this.PaintComboBox.TabIndex = 5;
            this.PaintComboBox.SelectedIndexChanged += new System.EventHandler(this.PaintComboBox_SelectedIndexChanged);
            // 
            // HingeComboBox
            // 
            this.HingeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HingeComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HingeComboBox.FormattingEnabled = true;
            this.HingeComboBox.Location = new System.Drawing.Point(825, 7);
            this.HingeComboBox.Name = "HingeComboBox";
            this.HingeComboBox.Size = new System.Drawing.Size(116, 24);
            this.HingeComboBox.TabIndex = 6;
            this.HingeComboBox.SelectedIndexChanged += new System.EventHandler(this.HingeComboBox_SelectedIndexChanged);
            // 
            // LineItemOpeningNumberLabel
            // 
            this.LineItemOpeningNumberLabel.AutoSize = true;
            this.LineItemOpeningNumberLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LineItemOpeningNumberLabel.Location = new System.Drawing.Point(8, 7);
            this.LineItemOpeningNumberLabel.Name = "LineItemOpeningNumberLabel";
            this.LineItemOpeningNumberLabel.Size = new System.Drawing.Size(16, 16);
            this.LineItemOpeningNumberLabel.TabIndex = 19;
            this.LineItemOpeningNumberLabel.Text = "1";
            // 
            // InlineMeasureButton
            // 
            this.InlineMeasureButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.InlineMeasureButton.Location = new System.Drawing.Point(1083, 6);
            this.InlineMeasureButton.Name = "InlineMeasureButton";
            this.InlineMeasureButton.Size = new System.Drawing.Size(45, 26);
            this.InlineMeasureButton.TabIndex = 29;
            this.InlineMeasureButton.UseVisualStyleBackColor = true;
            this.InlineMeasureButton.Click += new System.EventHandler(this.MeasureButton_Click);
            this.InlineMeasureButton.MouseHover += new System.EventHandler(this.InlineMeasureButton_MouseHover);
            // 
            // HardwareComboBox
            // 
            this.HardwareComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HardwareComboBox.DropDownWidth = 250;
            this.HardwareComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HardwareComboBox.FormattingEnabled = true;
            this.HardwareComboBox.Location = new System.Drawing.Point(138, 39);
            this.HardwareComboBox.Name = "HardwareComboBox";
            this.HardwareComboBox.Size = new System.Drawing.Size(115, 24);
            this.HardwareComboBox.Sorted = true;
            this.HardwareComboBox.TabIndex = 30;
            this.HardwareComboBox.SelectedIndexChanged += new System.EventHandler(this.HardwareComboBox_SelectedIndexChanged);
            // 
            // LienItemHardwareLabel
            // 
            this.LienItemHardwareLabel.AutoSize = true;
            this.LienItemHardwareLabel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LienItemHardwareLabel.Location = new System.Drawing.Point(67, 41);
            this.LienItemHardwareLabel.Name = "LienItemHardwareLabel";
            this.LienItemHardwareLabel.Size = new System.Drawing.Size(71, 17);
            this.LienItemHardwareLabel.TabIndex = 31;
            this.LienItemHardwareLabel.Text = "Hardware:";
            // 
            // HardwareFinishLineItemLabel
            // 
            this.HardwareFinishLineItemLabel.AutoSize = true;
            this.HardwareFinishLineItemLabel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HardwareFinishLineItemLabel.Location = new System.Drawing.Point(258, 43);
            this.HardwareFinishLineItemLabel.Name = "HardwareFinishLineItemLabel";
            this.HardwareFinishLineItemLabel.Size = new System.Drawing.Size(49, 17);
            this.HardwareFinishLineItemLabel.TabIndex = 33;
            this.HardwareFinishLineItemLabel.Text = "Finish:";
            // 
            // HardwareFinishComboBox
            // 
            this.HardwareFinishComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HardwareFinishComboBox.DropDownWidth = 250;
            this.HardwareFinishComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HardwareFinishComboBox.FormattingEnabled = true;
            this.HardwareFinishComboBox.Location = new System.Drawing.Point(308, 39);
            this.HardwareFinishComboBox.Name = "HardwareFinishComboBox";
            this.HardwareFinishComboBox.Size = new System.Drawing.Size(98, 24);
            this.HardwareFinishComboBox.Sorted = true;
            this.HardwareFinishComboBox.TabIndex = 32;
            this.HardwareFinishComboBox.SelectedIndexChanged += new System.EventHandler(this.HardwareFinishComboBox_SelectedIndexChanged);
            // 
            // MatchingHingeComboBox
            // 
            this.MatchingHingeComboBox.AutoSize = true;
            this.MatchingHingeComboBox.Checked = true;
            this.MatchingHingeComboBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MatchingHingeComboBox.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MatchingHingeComboBox.Location = new System.Drawing.Point(479, 150);
            this.MatchingHingeComboBox.Name = "MatchingHingeComboBox";
            this.MatchingHingeComboBox.Size = new System.Drawing.Size(132, 21);
            this.MatchingHingeComboBox.TabIndex = 34;
            this.MatchingHingeComboBox.Text = "Matching Hinges";
            this.MatchingHingeComboBox.UseVisualStyleBackColor = true;
            this.MatchingHingeComboBox.Visible = false;
            this.MatchingHingeComboBox.CheckedChanged += new System.EventHandler(this.MatchingHingeComboBox_CheckedChanged);
            // 
            // PriceLabel
            // 
            this.PriceLabel.AutoSize = true;
            this.PriceLabel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PriceLabel.Location = new System.Drawing.Point(879, 44);
            this.PriceLabel.Name = "PriceLabel";
            this.PriceLabel.Size = new System.Drawing.Size(69, 17);
            this.PriceLabel.TabIndex = 35;
            this.PriceLabel.Text = "HW Price:";
            // 
            // DeleteItemButton
            // 
            this.DeleteItemButton.Location = new System.Drawing.Point(1134, 6);
            this.DeleteItemButton.Name = "DeleteItemButton";
            this.DeleteItemButton.Size = new System.Drawing.Size(63, 24);
            this.DeleteItemButton.TabIndex = 39;
            this.DeleteItemButton.Text = "Delete";
            this.DeleteItemButton.UseVisualStyleBackColor = true;
            this.DeleteItemButton.Click += new System.EventHandler(this.DeleteItemButton_Click);
            // 
            // ItemNotesButton
            // 
            this.ItemNotesButton.Location = new System.Drawing.Point(1134, 40);
            this.ItemNotesButton.Name = "ItemNotesButton";
            this.ItemNotesButton.Size = new System.Drawing.Size(63, 24);
            this.ItemNotesButton.TabIndex = 38;
            this.ItemNotesButton.Text = "Notes";
            this.ItemNotesButton.UseVisualStyleBackColor = true;
            this.ItemNotesButton.Click += new System.EventHandler(this.ItemNotesButton_Click);
            // 
            // HardwarePriceTextBox
            // 
            this.HardwarePriceTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HardwarePriceTextBox.Location = new System.Drawing.Point(950, 44);
            this.HardwarePriceTextBox.Name = "HardwarePriceTextBox";
            this.HardwarePriceTextBox.Size = new System.Drawing.Size(100, 22);
            this.HardwarePriceTextBox.TabIndex = 36;
            this.HardwarePriceTextBox.Enter += new System.EventHandler(this.HardwarePriceTextBox_Enter);
            this.HardwarePriceTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HardwarePriceTextBox_KeyPress);
            this.HardwarePriceTextBox.Leave += new System.EventHandler(this.HardwarePriceTextBox_Leave);
            // 
            // PriceTextBox
            // 
            this.PriceTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PriceTextBox.Location = new System.Drawing.Point(950, 7);
            this.PriceTextBox.Name = "PriceTextBox";
            this.PriceTextBox.Size = new System.Drawing.Size(100, 22);
            this.PriceTextBox.TabIndex = 20;
            this.PriceTextBox.Enter += new System.EventHandler(this.PriceTextBox_Enter);
            this.PriceTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PriceTextBox_KeyPress);
            this.PriceTextBox.Leave += new System.EventHandler(this.PriceTextBox_Leave);
            // 
            // FamilyComboBox
            // 
            this.FamilyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FamilyComboBox.DropDownWidth = 150;
            this.FamilyComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FamilyComboBox.FormattingEnabled = true;
            this.FamilyComboBox.Location = new System.Drawing.Point(200, 7);
            this.FamilyComboBox.Name = "FamilyComboBox";
            this.FamilyComboBox.Size = new System.Drawing.Size(115, 24);
            this.FamilyComboBox.TabIndex = 40;
            this.FamilyComboBox.SelectedIndexChanged += new System.EventHandler(this.FamilyComboBox_SelectedIndexChanged);
            this.FamilyComboBox.Leave += new System.EventHandler(this.FamilyComboBox_Leave);
            // 
            // AddHardwareButton
            // 
            this.AddHardwareButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AddHardwareButton.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AddHardwareButton.Location = new System.Drawing.Point(467, 121);
            this.AddHardwareButton.Name = "AddHardwareButton";
            this.AddHardwareButton.Size = new System.Drawing.Size(63, 40);
            this.AddHardwareButton.TabIndex = 45;
            this.AddHardwareButton.Text = "Add ->";
            this.AddHardwareButton.UseVisualStyleBackColor = true;
            this.AddHardwareButton.Click += new System.EventHandler(this.AddHardwareButton_Click);
            // 
            // HardwareListBox
            // 
            this.HardwareListBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HardwareListBox.FormattingEnabled = true;
            this.HardwareListBox.ItemHeight = 12;
            this.HardwareListBox.Location = new System.Drawing.Point(536, 102);
            this.HardwareListBox.Name = "HardwareListBox";
            this.HardwareListBox.Size = new System.Drawing.Size(232, 76);
            this.HardwareListBox.TabIndex = 46;
            // 
            // DeleteHardwareButton
            // 
            this.DeleteHardwareButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DeleteHardwareButton.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeleteHardwareButton.Location = new System.Drawing.Point(774, 119);
            this.DeleteHardwareButton.Name = "DeleteHardwareButton";
            this.DeleteHardwareButton.Size = new System.Drawing.Size(57, 40);
            this.DeleteHardwareButton.TabIndex = 47;
            this.DeleteHardwareButton.Text = "Delete";
            this.DeleteHardwareButton.UseVisualStyleBackColor = true;
            this.DeleteHardwareButton.Click += new System.EventHandler(this.DeleteHardwareButton_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(847, 169);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 17);
            this.label4.TabIndex = 51;
            this.label4.Text = "Labor Amount:";
            // 
            // LaborPriceTextBox
            // 
            this.LaborPriceTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LaborPriceTextBox.Location = new System.Drawing.Point(950, 167);
            this.LaborPriceTextBox.Name = "LaborPriceTextBox";
            this.LaborPriceTextBox.Size = new System.Drawing.Size(100, 22);
            this.LaborPriceTextBox.TabIndex = 53;
            this.LaborPriceTextBox.Enter += new System.EventHandler(this.LaborPriceTextBox_Enter);
            this.LaborPriceTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LaborPriceTextBox_KeyPress);
            this.LaborPriceTextBox.Leave += new System.EventHandler(this.LaborPriceTextBox_Leave);
            // 
            // HardwareFunctionLabel
            // 
            this.HardwareFunctionLabel.AutoSize = true;
            this.HardwareFunctionLabel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HardwareFunctionLabel.Location = new System.Drawing.Point(410, 43);
            this.HardwareFunctionLabel.Name = "HardwareFunctionLabel";
            this.HardwareFunctionLabel.Size = new System.Drawing.Size(66, 17);
            this.HardwareFunctionLabel.TabIndex = 55;
            this.HardwareFunctionLabel.Text = "Function:";
            // 
            // HardwareFunctionComboBox
            // 
            this.HardwareFunctionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HardwareFunctionComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HardwareFunctionComboBox.FormattingEnabled = true;
            this.HardwareFunctionComboBox.Location = new System.Drawing.Point(479, 41);
            this.HardwareFunctionComboBox.Name = "HardwareFunctionComboBox";
            this.HardwareFunctionComboBox.Size = new System.Drawing.Size(79, 24);
            this.HardwareFunctionComboBox.Sorted = true;
            this.HardwareFunctionComboBox.TabIndex = 54;
            this.HardwareFunctionComboBox.SelectedIndexChanged += new System.EventHandler(this.HardwareFunctionComboBox_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(739, 73);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(89, 17);
            this.label6.TabIndex = 56;
            this.label6.Text = "Door Height:";
            // 
            // OpeningHeightComboBox
            // 
            this.OpeningHeightComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.OpeningHeightComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OpeningHeightComboBox.FormattingEnabled = true;
            this.OpeningHeightComboBox.Location = new System.Drawing.Point(830, 72);
            this.OpeningHeightComboBox.Name = "OpeningHeightComboBox";
            this.OpeningHeightComboBox.Size = new System.Drawing.Size(100, 24);
            this.OpeningHeightComboBox.TabIndex = 57;
            this.OpeningHeightComboBox.SelectedIndexChanged += new System.EventHandler(this.OpeningHeightComboBox_SelectedIndexChanged);
            // 
            // GlassInsertComboBox
            // 
            this.GlassInsertComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GlassInsertComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GlassInsertComboBox.FormattingEnabled = true;
            this.GlassInsertComboBox.Location = new System.Drawing.Point(1036, 72);
            this.GlassInsertComboBox.Name = "GlassInsertComboBox";
            this.GlassInsertComboBox.Size = new System.Drawing.Size(161, 24);
            this.GlassInsertComboBox.TabIndex = 59;
            this.GlassInsertComboBox.SelectedIndexChanged += new System.EventHandler(this.GlassInsertComboBox_SelectedIndexChanged);
            // 
            // GlassInsertLabel
            // 
            this.GlassInsertLabel.AutoSize = true;
            this.GlassInsertLabel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GlassInsertLabel.Location = new System.Drawing.Point(941, 75);
            this.GlassInsertLabel.Name = "GlassInsertLabel";
            this.GlassInsertLabel.Size = new System.Drawing.Size(93, 17);
            this.GlassInsertLabel.TabIndex = 58;
            this.GlassInsertLabel.Text = "Glass/Louver:";
            // 
            // AdditionalHardwareGroupBox
            // 
            this.AdditionalHardwareGroupBox.Controls.Add(this.ExtraHardwareRosetteComboBox);
            this.AdditionalHardwareGroupBox.Controls.Add(this.ExtraHardwareRosetteLabel);
            this.AdditionalHardwareGroupBox.Controls.Add(this.ExtraHardwareHandingComboBox);
            this.AdditionalHardwareGroupBox.Controls.Add(this.ExtraHardwareHandingLabel);
            this.AdditionalHardwareGroupBox.Controls.Add(this.ExtraHardwareFunctionComboBox);
            this.AdditionalHardwareGroupBox.Controls.Add(this.ExtraHardwareFunctionLabel);
            this.AdditionalHardwareGroupBox.Controls.Add(this.ExtraHardwareFinishComboBox);
            this.AdditionalHardwareGroupBox.Controls.Add(this.label3);
            this.AdditionalHardwareGroupBox.Controls.Add(this.HardwareNameComboBox);
            this.AdditionalHardwareGroupBox.Controls.Add(this.HardwareTypeComboBox);
            this.AdditionalHardwareGroupBox.Controls.Add(this.label2);
            this.AdditionalHardwareGroupBox.Controls.Add(this.label1);
            this.AdditionalHardwareGroupBox.Location = new System.Drawing.Point(11, 97);
            this.AdditionalHardwareGroupBox.Name = "AdditionalHardwareGroupBox";
            this.AdditionalHardwareGroupBox.Size = new System.Drawing.Size(450, 92);
            this.AdditionalHardwareGroupBox.TabIndex = 61;
            this.AdditionalHardwareGroupBox.TabStop = false;
            this.AdditionalHardwareGroupBox.Text = "Add Additional Hardware";
            // 
            // ExtraHardwareRosetteComboBox
            // 
            this.ExtraHardwareRosetteComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ExtraHardwareRosetteComboBox.DropDownWidth = 200;
            this.ExtraHardwareRosetteComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExtraHardwareRosetteComboBox.FormattingEnabled = true;
            this.ExtraHardwareRosetteComboBox.Location = new System.Drawing.Point(113, 66);
            this.ExtraHardwareRosetteComboBox.Name = "ExtraHardwareRosetteComboBox";
            this.ExtraHardwareRosetteComboBox.Size = new System.Drawing.Size(115, 21);
            this.ExtraHardwareRosetteComboBox.Sorted = true;
            this.ExtraHardwareRosetteComboBox.TabIndex = 58;
            this.ExtraHardwareRosetteComboBox.Visible = false;
            // 
            // ExtraHardwareRosetteLabel
            // 
            this.ExtraHardwareRosetteLabel.AutoSize = true;
            this.ExtraHardwareRosetteLabel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExtraHardwareRosetteLabel.Location = new System.Drawing.Point(49, 68);
            this.ExtraHardwareRosetteLabel.Name = "ExtraHardwareRosetteLabel";
            this.ExtraHardwareRosetteLabel.Size = new System.Drawing.Size(58, 17);
            this.ExtraHardwareRosetteLabel.TabIndex = 57;
            this.ExtraHardwareRosetteLabel.Text = "Rosette:";
            this.ExtraHardwareRosetteLabel.Visible = false;
            // 
            // ExtraHardwareHandingComboBox
            // 
            this.ExtraHardwareHandingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ExtraHardwareHandingComboBox.DropDownWidth = 200;
            this.ExtraHardwareHandingComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExtraHardwareHandingComboBox.FormattingEnabled = true;
            this.ExtraHardwareHandingComboBox.Location = new System.Drawing.Point(113, 43);
            this.ExtraHardwareHandingComboBox.Name = "ExtraHardwareHandingComboBox";
            this.ExtraHardwareHandingComboBox.Size = new System.Drawing.Size(115, 21);
            this.ExtraHardwareHandingComboBox.Sorted = true;
            this.ExtraHardwareHandingComboBox.TabIndex = 56;
            this.ExtraHardwareHandingComboBox.Visible = false;
            // 
            // ExtraHardwareHandingLabel
            // 
            this.ExtraHardwareHandingLabel.AutoSize = true;
            this.ExtraHardwareHandingLabel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExtraHardwareHandingLabel.Location = new System.Drawing.Point(42, 43);
            this.ExtraHardwareHandingLabel.Name = "ExtraHardwareHandingLabel";
            this.ExtraHardwareHandingLabel.Size = new System.Drawing.Size(65, 17);
            this.ExtraHardwareHandingLabel.TabIndex = 55;
            this.ExtraHardwareHandingLabel.Text = "Handing:";
            this.ExtraHardwareHandingLabel.Visible = false;
            // 
            // ExtraHardwareFunctionComboBox
            // 
            this.ExtraHardwareFunctionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ExtraHardwareFunctionComboBox.DropDownWidth = 200;
            this.ExtraHardwareFunctionComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExtraHardwareFunctionComboBox.FormattingEnabled = true;
            this.ExtraHardwareFunctionComboBox.Location = new System.Drawing.Point(314, 63);
            this.ExtraHardwareFunctionComboBox.Name = "ExtraHardwareFunctionComboBox";
            this.ExtraHardwareFunctionComboBox.Size = new System.Drawing.Size(115, 21);
            this.ExtraHardwareFunctionComboBox.Sorted = true;
            this.ExtraHardwareFunctionComboBox.TabIndex = 54;
            this.ExtraHardwareFunctionComboBox.Visible = false;
            // 
            // ExtraHardwareFunctionLabel
            // 
            this.ExtraHardwareFunctionLabel.AutoSize = true;
            this.ExtraHardwareFunctionLabel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExtraHardwareFunctionLabel.Location = new System.Drawing.Point(242, 63);
            this.ExtraHardwareFunctionLabel.Name = "ExtraHardwareFunctionLabel";
            this.ExtraHardwareFunctionLabel.Size = new System.Drawing.Size(66, 17);
            this.ExtraHardwareFunctionLabel.TabIndex = 53;
            this.ExtraHardwareFunctionLabel.Text = "Function:";
            this.ExtraHardwareFunctionLabel.Visible = false;
            // 
            // ExtraHardwareFinishComboBox
            // 
            this.ExtraHardwareFinishComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ExtraHardwareFinishComboBox.DropDownWidth = 200;
            this.ExtraHardwareFinishComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExtraHardwareFinishComboBox.FormattingEnabled = true;
            this.ExtraHardwareFinishComboBox.Location = new System.Drawing.Point(314, 38);
            this.ExtraHardwareFinishComboBox.Name = "ExtraHardwareFinishComboBox";
            this.ExtraHardwareFinishComboBox.Size = new System.Drawing.Size(115, 21);
            this.ExtraHardwareFinishComboBox.Sorted = true;
            this.ExtraHardwareFinishComboBox.TabIndex = 52;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(259, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 17);
            this.label3.TabIndex = 51;
            this.label3.Text = "Finish:";
            // 
            // HardwareNameComboBox
            // 
            this.HardwareNameComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HardwareNameComboBox.DropDownWidth = 200;
            this.HardwareNameComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HardwareNameComboBox.FormattingEnabled = true;
            this.HardwareNameComboBox.Location = new System.Drawing.Point(314, 14);
            this.HardwareNameComboBox.Name = "HardwareNameComboBox";
            this.HardwareNameComboBox.Size = new System.Drawing.Size(115, 21);
            this.HardwareNameComboBox.Sorted = true;
            this.HardwareNameComboBox.TabIndex = 48;
            this.HardwareNameComboBox.SelectedIndexChanged += new System.EventHandler(this.HardwareNameComboBox_SelectedIndexChanged);
            // 
            // HardwareTypeComboBox
            // 
            this.HardwareTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HardwareTypeComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HardwareTypeComboBox.FormattingEnabled = true;
            this.HardwareTypeComboBox.Location = new System.Drawing.Point(113, 18);
            this.HardwareTypeComboBox.Name = "HardwareTypeComboBox";
            this.HardwareTypeComboBox.Size = new System.Drawing.Size(115, 24);
            this.HardwareTypeComboBox.Sorted = true;
            this.HardwareTypeComboBox.TabIndex = 47;
            this.HardwareTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.HardwareTypeComboBox_SelectedIndexChanged_1);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(259, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 17);
            this.label2.TabIndex = 46;
            this.label2.Text = "Name:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(2, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 17);
            this.label1.TabIndex = 45;
            this.label1.Text = "Hardware Type:";
            // 
            // CopyValuesButton
            // 
            this.CopyValuesButton.BackColor = System.Drawing.Color.Transparent;
            this.CopyValuesButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.CopyValuesButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CopyValuesButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CopyValuesButton.Image = global::IxleTec.Properties.Resources.copy_black;
            this.CopyValuesButton.Location = new System.Drawing.Point(1059, 41);
            this.CopyValuesButton.Name = "CopyValuesButton";
            this.CopyValuesButton.Size = new System.Drawing.Size(45, 26);
            this.CopyValuesButton.TabIndex = 60;
            this.CopyValuesButton.UseVisualStyleBackColor = false;
            this.CopyValuesButton.Click += new System.EventHandler(this.CopyValuesButton_Click);
            // 
            // MoreHardwareButton
            // 
            this.MoreHardwareButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MoreHardwareButton.Image = global::IxleTec.Properties.Resources.blk_arrow;
            this.MoreHardwareButton.Location = new System.Drawing.Point(11, 38);
            this.MoreHardwareButton.Name = "MoreHardwareButton";
            this.MoreHardwareButton.Size = new System.Drawing.Size(49, 23);
            this.MoreHardwareButton.TabIndex = 48;
            this.MoreHardwareButton.UseVisualStyleBackColor = true;
            this.MoreHardwareButton.Click += new System.EventHandler(this.MoreHardwareButton_Click);
            // 
            // MoveDownPictureBox
            // 
            this.MoveDownPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MoveDownPictureBox.Image = global::IxleTec.Properties.Resources.downarroe;
            this.MoveDownPictureBox.Location = new System.Drawing.Point(45, 7);
            this.MoveDownPictureBox.Name = "MoveDownPictureBox";
            this.MoveDownPictureBox.Size = new System.Drawing.Size(15, 23);
            this.MoveDownPictureBox.TabIndex = 27;
            this.MoveDownPictureBox.TabStop = false;
            this.MoveDownPictureBox.Click += new System.EventHandler(this.MoveDownPictureBox_Click);
            // 
            // MoveUpPictureBox
            // 
            this.MoveUpPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MoveUpPictureBox.Image = global::IxleTec.Properties.Resources.uparrow;
            this.MoveUpPictureBox.Location = new System.Drawing.Point(28, 7);
            this.MoveUpPictureBox.Name = "MoveUpPictureBox";
            this.MoveUpPictureBox.Size = new System.Drawing.Size(15, 23);
            this.MoveUpPictureBox.TabIndex = 26;
            this.MoveUpPictureBox.TabStop = false;
            this.MoveUpPictureBox.Click += new System.EventHandler(this.MoveUpPictureBox_Click);
            // 
            // FieldTimeoutTimer
            // 
            this.FieldTimeoutTimer.Interval = 1000;
            this.FieldTimeoutTimer.Tick += new System.EventHandler(this.FieldTimeoutTimer_Tick);
            // 
            // HandingLabel
            // 
            this.HandingLabel.AutoSize = true;
            this.HandingLabel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HandingLabel.Location = new System.Drawing.Point(732, 43);
            this.HandingLabel.Name = "HandingLabel";
            this.HandingLabel.Size = new System.Drawing.Size(65, 17);
            this.HandingLabel.TabIndex = 63;
            this.HandingLabel.Text = "Handing:";
            this.HandingLabel.Visible = false;
            // 
            // HandingComboBox
            // 
            this.HandingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HandingComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HandingComboBox.FormattingEnabled = true;
            this.HandingComboBox.Location = new System.Drawing.Point(799, 39);
            this.HandingComboBox.Name = "HandingComboBox";
            this.HandingComboBox.Size = new System.Drawing.Size(74, 24);
            this.HandingComboBox.TabIndex = 62;
            this.HandingComboBox.Visible = false;
            this.HandingComboBox.SelectedIndexChanged += new System.EventHandler(this.HandingComboBox_SelectedIndexChanged);
            // 
            // TastragalCheckbox
            // 
            this.TastragalCheckbox.AutoSize = true;
            this.TastragalCheckbox.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TastragalCheckbox.Location = new System.Drawing.Point(479, 176);
            this.TastragalCheckbox.Name = "TastragalCheckbox";
            this.TastragalCheckbox.Size = new System.Drawing.Size(91, 21);
            this.TastragalCheckbox.TabIndex = 64;
            this.TastragalCheckbox.Text = "T-Astragal";
            this.TastragalCheckbox.UseVisualStyleBackColor = true;
            this.TastragalCheckbox.Visible = false;
            this.TastragalCheckbox.CheckedChanged += new System.EventHandler(this.TastragalCheckbox_CheckedChanged);
            // 
            // TextureComboBox
            // 
            this.TextureComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TextureComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextureComboBox.FormattingEnabled = true;
            this.TextureComboBox.Location = new System.Drawing.Point(912, 129);
            this.TextureComboBox.Name = "TextureComboBox";
            this.TextureComboBox.Size = new System.Drawing.Size(138, 24);
            this.TextureComboBox.TabIndex = 66;
            this.TextureComboBox.Visible = false;
            this.TextureComboBox.SelectedIndexChanged += new System.EventHandler(this.TextureComboBox_SelectedIndexChanged);
            // 
            // TextureLabel
            // 
            this.TextureLabel.AutoSize = true;
            this.TextureLabel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextureLabel.Location = new System.Drawing.Point(909, 112);
            this.TextureLabel.Name = "TextureLabel";
            this.TextureLabel.Size = new System.Drawing.Size(58, 17);
            this.TextureLabel.TabIndex = 65;
            this.TextureLabel.Text = "Texture:";
            this.TextureLabel.Visible = false;
            // 
            // SecondPaintComboBox
            // 
            this.SecondPaintComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SecondPaintComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SecondPaintComboBox.FormattingEnabled = true;
            this.SecondPaintComboBox.Location = new System.Drawing.Point(1059, 130);
            this.SecondPaintComboBox.Name = "SecondPaintComboBox";
            this.SecondPaintComboBox.Size = new System.Drawing.Size(138, 24);
            this.SecondPaintComboBox.TabIndex = 68;
            this.SecondPaintComboBox.Visible = false;
            this.SecondPaintComboBox.SelectedIndexChanged += new System.EventHandler(this.IntPaintComboBox_SelectedIndexChanged);
            // 
            // SecondPaintLabel
            // 
            this.SecondPaintLabel.AutoSize = true;
            this.SecondPaintLabel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SecondPaintLabel.Location = new System.Drawing.Point(1056, 110);
            this.SecondPaintLabel.Name = "SecondPaintLabel";
            this.SecondPaintLabel.Size = new System.Drawing.Size(94, 17);
            this.SecondPaintLabel.TabIndex = 67;
            this.SecondPaintLabel.Text = "Interior Paint:";
            this.SecondPaintLabel.Visible = false;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(769, 165);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(24, 23);
            this.button1.TabIndex = 69;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click_2);
            // 
            // RosetteLabel
            // 
            this.RosetteLabel.AutoSize = true;
            this.RosetteLabel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RosetteLabel.Location = new System.Drawing.Point(564, 43);
            this.RosetteLabel.Name = "RosetteLabel";
            this.RosetteLabel.Size = new System.Drawing.Size(58, 17);
            this.RosetteLabel.TabIndex = 71;
            this.RosetteLabel.Text = "Rosette:";
            this.RosetteLabel.Visible = false;
            // 
            // RosetteComboBox
            // 
            this.RosetteComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RosetteComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RosetteComboBox.FormattingEnabled = true;
            this.RosetteComboBox.Location = new System.Drawing.Point(624, 41);
            this.RosetteComboBox.Name = "RosetteComboBox";
            this.RosetteComboBox.Size = new System.Drawing.Size(102, 24);
            this.RosetteComboBox.Sorted = true;
            this.RosetteComboBox.TabIndex = 70;
            this.RosetteComboBox.Visible = false;
            this.RosetteComboBox.SelectedIndexChanged += new System.EventHandler(this.RosetteComboBox_SelectedIndexChanged);
            // 
            // DoorPriceLinkLabel
            // 
            this.DoorPriceLinkLabel.BackColor = System.Drawing.Color.Transparent;
            this.DoorPriceLinkLabel.BorderColor = System.Drawing.Color.Black;
            this.DoorPriceLinkLabel.BorderRound = 0;
            this.DoorPriceLinkLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DoorPriceLinkLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DoorPriceLinkLabel.ForeColor = System.Drawing.Color.Blue;
            this.DoorPriceLinkLabel.Location = new System.Drawing.Point(1057, 8);
            this.DoorPriceLinkLabel.Name = "DoorPriceLinkLabel";
            this.DoorPriceLinkLabel.Size = new System.Drawing.Size(20, 20);
            this.DoorPriceLinkLabel.TabIndex = 72;
            this.DoorPriceLinkLabel.Text = "?";
            this.DoorPriceLinkLabel.TextAlignment = DevAge.Drawing.ContentAlignment.TopLeft;
            this.DoorPriceLinkLabel.Click += new System.EventHandler(this.DoorPriceLinkLabel_Click);
            // 
            // PanelLabel
            // 
            this.PanelLabel.AutoSize = true;
            this.PanelLabel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PanelLabel.Location = new System.Drawing.Point(258, 74);
            this.PanelLabel.Name = "PanelLabel";
            this.PanelLabel.Size = new System.Drawing.Size(46, 17);
            this.PanelLabel.TabIndex = 76;
            this.PanelLabel.Text = "Panel:";
            this.PanelLabel.Visible = false;
            // 
            // PanelComboBox
            // 
            this.PanelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PanelComboBox.DropDownWidth = 250;
            this.PanelComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PanelComboBox.FormattingEnabled = true;
            this.PanelComboBox.Location = new System.Drawing.Point(308, 73);
            this.PanelComboBox.Name = "PanelComboBox";
            this.PanelComboBox.Size = new System.Drawing.Size(98, 24);
            this.PanelComboBox.TabIndex = 75;
            this.PanelComboBox.Visible = false;
            this.PanelComboBox.SelectedIndexChanged += new System.EventHandler(this.PanelComboBox_SelectedIndexChanged);
            // 
            // StickingLabel
            // 
            this.StickingLabel.AutoSize = true;
            this.StickingLabel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StickingLabel.Location = new System.Drawing.Point(77, 74);
            this.StickingLabel.Name = "StickingLabel";
            this.StickingLabel.Size = new System.Drawing.Size(61, 17);
            this.StickingLabel.TabIndex = 74;
            this.StickingLabel.Text = "Sticking:";
            this.StickingLabel.Visible = false;
            // 
            // StickingComboBox
            // 
            this.StickingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StickingComboBox.DropDownWidth = 250;
            this.StickingComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StickingComboBox.FormattingEnabled = true;
            this.StickingComboBox.Location = new System.Drawing.Point(138, 73);
            this.StickingComboBox.Name = "StickingComboBox";
            this.StickingComboBox.Size = new System.Drawing.Size(115, 24);
            this.StickingComboBox.TabIndex = 73;
            this.StickingComboBox.Visible = false;
            this.StickingComboBox.SelectedIndexChanged += new System.EventHandler(this.StickingComboBox_SelectedIndexChanged);
            // 
            // ThicknessLabel
            // 
            this.ThicknessLabel.AutoSize = true;
            this.ThicknessLabel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ThicknessLabel.Location = new System.Drawing.Point(412, 74);
            this.ThicknessLabel.Name = "ThicknessLabel";
            this.ThicknessLabel.Size = new System.Drawing.Size(72, 17);
            this.ThicknessLabel.TabIndex = 78;
            this.ThicknessLabel.Text = "Thickness:";
            // 
            // ThicknessComboBox
            // 
            this.ThicknessComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ThicknessComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ThicknessComboBox.FormattingEnabled = true;
            this.ThicknessComboBox.Location = new System.Drawing.Point(488, 73);
            this.ThicknessComboBox.Name = "ThicknessComboBox";
            this.ThicknessComboBox.Size = new System.Drawing.Size(70, 24);
            this.ThicknessComboBox.TabIndex = 77;
            this.ThicknessComboBox.SelectedIndexChanged += new System.EventHandler(this.ThicknessComboBox_SelectedIndexChanged);
            // 
            // HingeSizeLabel
            // 
            this.HingeSizeLabel.AutoSize = true;
            this.HingeSizeLabel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HingeSizeLabel.Location = new System.Drawing.Point(564, 75);
            this.HingeSizeLabel.Name = "HingeSizeLabel";
            this.HingeSizeLabel.Size = new System.Drawing.Size(77, 17);
            this.HingeSizeLabel.TabIndex = 82;
            this.HingeSizeLabel.Text = "Hinge Size:";
            // 
            // HingeSizeComboBox
            // 
            this.HingeSizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HingeSizeComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HingeSizeComboBox.FormattingEnabled = true;
            this.HingeSizeComboBox.Location = new System.Drawing.Point(647, 73);
            this.HingeSizeComboBox.Name = "HingeSizeComboBox";
            this.HingeSizeComboBox.Size = new System.Drawing.Size(79, 24);
            this.HingeSizeComboBox.TabIndex = 81;
            this.HingeSizeComboBox.SelectedIndexChanged += new System.EventHandler(this.HingeSizeComboBox_SelectedIndexChanged);
            // 
            // OrderLineItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.HingeSizeLabel);
            this.Controls.Add(this.HingeSizeComboBox);
            this.Controls.Add(this.ThicknessLabel);
            this.Controls.Add(this.ThicknessComboBox);
            this.Controls.Add(this.PanelLabel);
            this.Controls.Add(this.PanelComboBox);
            this.Controls.Add(this.StickingLabel);
            this.Controls.Add(this.StickingComboBox);
            this.Controls.Add(this.DoorPriceLinkLabel);
            this.Controls.Add(this.RosetteLabel);
            this.Controls.Add(this.RosetteComboBox);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.SecondPaintComboBox);
            this.Controls.Add(this.SecondPaintLabel);
            this.Controls.Add(this.TextureComboBox);
            this.Controls.Add(this.TextureLabel);
            this.Controls.Add(this.TastragalCheckbox);
            this.Controls.Add(this.HandingLabel);
            this.Controls.Add(this.HandingComboBox);
            this.Controls.Add(this.AdditionalHardwareGroupBox);
            this.Controls.Add(this.CopyValuesButton);
            this.Controls.Add(this.GlassInsertComboBox);
            this.Controls.Add(this.GlassInsertLabel);
            this.Controls.Add(this.OpeningHeightComboBox);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.HardwareFunctionLabel);
            this.Controls.Add(this.HardwareFunctionComboBox);
            this.Controls.Add(this.LaborPriceTextBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.MoreHardwareButton);
            this.Controls.Add(this.DeleteHardwareButton);
            this.Controls.Add(this.HardwareListBox);
            this.Controls.Add(this.AddHardwareButton);
            this.Controls.Add(this.FamilyComboBox);
            this.Controls.Add(this.DeleteItemButton);
            this.Controls.Add(this.ItemNotesButton);
            this.Controls.Add(this.HardwarePriceTextBox);
            this.Controls.Add(this.PriceLabel);
            this.Controls.Add(this.MatchingHingeComboBox);
            this.Controls.Add(this.HardwareFinishLineItemLabel);
            this.Controls.Add(this.HardwareFinishComboBox);
            this.Controls.Add(this.LienItemHardwareLabel);
            this.Controls.Add(this.HardwareComboBox);
            this.Controls.Add(this.InlineMeasureButton);
            this.Controls.Add(this.MoveDownPictureBox);
            this.Controls.Add(this.MoveUpPictureBox);
            this.Controls.Add(this.PriceTextBox);
            this.Controls.Add(this.LineItemOpeningNumberLabel);
            this.Controls.Add(this.HingeComboBox);
            this.Controls.Add(this.PaintComboBox);
            this.Controls.Add(this.CoreComboBox);
            this.Controls.Add(this.DoorStyleComboBox);
            this.Controls.Add(this.DoorSystemComboBox);
            this.Controls.Add(this.RoomLocationComboBox);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "OrderLineItem";
            this.Size = new System.Drawing.Size(1200, 200);
            this.AdditionalHardwareGroupBox.ResumeLayout(false);
            this.AdditionalHardwareGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MoveDownPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MoveUpPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
