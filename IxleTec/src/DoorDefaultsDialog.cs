/*
 * Edits a DoorDefaults object through five drop-down lists. On load the lists are filled, hinge
 * backset, radius and quantity from fixed values and hinge size and floor reveal from text files,
 * and then each list selects the current default. Filling must come first, because selection
 * matches strings against items already in the list. Clicking OK copies each list that has a
 * selection back into the defaults field, which the caller reads after the dialog closes with its
 * OK result.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using IxleTec.Models;

namespace IxleTec
{
	public partial class DoorDefaultsDialog : Form
	{
        #region FILE NAMES

        string REVEAL_FILE = "reveal.txt";
        string HINGE_SIZE_FILE = "hingesizes.txt";
        string SHORTEN_FILE = "shortenlengths.txt";

        #endregion

        /// <summary>
        /// Shared with the caller: set by the constructor, updated in place by OkButton_Click, and
        /// replaced there by a new instance if it is null.
        /// </summary>
        public DoorDefaults defaults;

		public DoorDefaultsDialog(DoorDefaults defaults)
		{
			InitializeComponent();
            this.defaults = defaults;
		}

        private void PopulateComboBoxes()
        {
            ArrayList backsets = new ArrayList();
            // Backsets are the strings "1" through "9"; SelectCurrentValues matches HingeBackset
            // against these exact strings.
            for (int i = 1; i <= 9; i++)
            {
                backsets.Add(i.ToString());
            }

            ArrayList radii = new ArrayList();
            radii.Add("5/8");
            radii.Add("1/4");
            radii.Add("Square");

            ArrayList hingeQuantities = new ArrayList();
            hingeQuantities.Add("2");
            hingeQuantities.Add("3");
            hingeQuantities.Add("4");

            PopulateComboBoxFromArrayList(DefaultHingeBacksetComboBox, backsets);
            // A file-backed list stays empty when Utilities.GetValuesFromTextFile returns null.
            PopulateComboBox(DefaultHingeSizeComboBox, HINGE_SIZE_FILE);
            PopulateComboBoxFromArrayList(DefaultHingeRadiusComboBox, radii);
            PopulateComboBoxFromArrayList(DefaultHingeQuantityComboBox, hingeQuantities);
            PopulateComboBox(DefaultFloorRevealComboBox, SHORTEN_FILE);
        }

        private void SelectCurrentValues()
        {
            if (defaults.HingeBackset != null && defaults.HingeBackset.Length > 0)
            {
                DefaultHingeBacksetComboBox.SelectedItem = defaults.HingeBackset;
            }

            // Numeric defaults are turned back into strings to match list items; zero or below
            // counts as no default and leaves the list unselected.
            if (defaults.HingeSize > 0.0)
            {
                DefaultHingeSizeComboBox.SelectedItem = TrimZeroes(defaults.HingeSize.ToString());                
            }

            if (defaults.HingeRadius != null && defaults.HingeRadius.Length > 0)
            {
                DefaultHingeRadiusComboBox.SelectedItem = defaults.HingeRadius;
            }

            if (defaults.HingeQuantity > 0)
            {
                DefaultHingeQuantityComboBox.SelectedItem = defaults.HingeQuantity.ToString();
            }

            // A floor reveal of 0 formats as "0", which trims to an empty string, so nothing is
            // selected; 0.25 becomes ".25" and only matches an item written that way.
            if (TrimZeroes(defaults.FloorReveal.ToString()).Length > 0)
            {
                DefaultFloorRevealComboBox.SelectedItem = TrimZeroes(defaults.FloorReveal.ToString());
            }
        }

        private string TrimZeroes(string val)
        {
            // Removes zeros from both ends of the string, so "0.25" gives ".25" and "0" gives "".
            return val.Trim('0');
        }

        private void PopulateComboBox(ComboBox box, string fileName)
        {
            ArrayList values = Utilities.GetValuesFromTextFile(fileName);
            if (values != null)
            {
                foreach (string item in values)
                {
                    box.Items.Add(item);
                }
            }
        }

        private void PopulateComboBoxFromArrayList(ComboBox box, ArrayList values)
        {
            if (values != null)
            {
                foreach (Object item in values)
                {
                    box.Items.Add(item.ToString());
                }
            }
        }

        private void DoorDefaultsDialog_Load(object sender, EventArgs e)
        {
            PopulateComboBoxes();
            SelectCurrentValues();
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            if(defaults == null)
            {
                defaults = new DoorDefaults();
            }

            // Only lists with a selection overwrite a field, and the others keep their earlier
            // values. The selected strings go through Convert, so size and reveal items read from
            // files must parse as numbers.
            if (DefaultFloorRevealComboBox.SelectedIndex > -1 && DefaultFloorRevealComboBox.SelectedItem.ToString().Length > 0)
            {
                defaults.FloorReveal = Convert.ToDouble(DefaultFloorRevealComboBox.SelectedItem.ToString());
            }

            if (DefaultHingeRadiusComboBox.SelectedIndex > -1)
            {
                defaults.HingeRadius = DefaultHingeRadiusComboBox.SelectedItem.ToString();
            }

            if (DefaultHingeSizeComboBox.SelectedIndex > -1)
            {
                defaults.HingeSize = Convert.ToDouble(DefaultHingeSizeComboBox.SelectedItem.ToString());
            }

            if (DefaultHingeQuantityComboBox.SelectedIndex > -1)
            {
                defaults.HingeQuantity = Convert.ToInt32(DefaultHingeQuantityComboBox.SelectedItem.ToString());
            }

            if (DefaultHingeBacksetComboBox.SelectedIndex > -1)
            {
                defaults.HingeBackset = DefaultHingeBacksetComboBox.SelectedItem.ToString();
            }
        }
	}
}
