/*
 * Lays out one door on two rows: seven labels on top, and below them a borderless read-only text
 * box that lists the door's non-empty options. The columns match the offsets and widths of
 * PrintedDoorHeader. All text is set once from the constructor, and GetLabels and GetTextBoxes
 * then split the child controls by type.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using IxleTec.Models;

namespace IxleTec
{
    /// <summary>
    /// One printed door: style, family, core, size, swing and prices on the first row, the
    /// door's other options on the second.
    /// </summary>
    public partial class PrintedDoor : UserControl
    {
        Door door;
        bool showPrices;

        public PrintedDoor(Door door, bool showPrices)
        {
            InitializeComponent();
            this.door = door;
            this.showPrices = showPrices;
            PopulateFields();
        }

        private void PopulateFields()
        {
            StyleLabel.Text = door.Style;
            FamilyLabel.Text = door.Family;
            CoreLabel.Text = door.Core;
            // Only a measured door has a slab size.
            if (door.IsMeasured)
            {
                // The "0.###" format keeps up to three decimals and drops trailing zeros, so 30.5,
                // 80 and 1.375 print as 30.5" x 80" x 1.375".
                SizeLabel.Text = door.SlabWidth.ToString("0.###") + "\" x " + door.SlabLength.ToString("0.###") + "\" x " + door.Thickness.ToString("0.###") + "\"";
            }
            else
            {
                SizeLabel.Text = "Not measured";
            }
            SwingLabel.Text = door.Swing;
            // When prices are hidden, both price labels keep their empty designer text, which
            // matches the blanked header titles.
            if (showPrices)
            {
                PriceLabel.Text = door.DoorPrice.ToString("C");
                InstallLabel.Text = door.LaborPrice.ToString("C");
            }

            List<string> options = new List<string>();
            AddOption(options, "System", door.System);
            AddOption(options, "Paint", door.Paint);
            AddOption(options, "Second paint", door.SecondPaint);
            AddOption(options, "Texture", door.Texture);
            AddOption(options, "Glass", door.GlassInsert);
            AddOption(options, "Panel", door.Panel);
            AddOption(options, "Sticking", door.Sticking);
            AddOption(options, "Boring", door.LocksetBoring);
            AddOption(options, "Backset", door.Backset);
            // The hinge text is never empty, so hinges are listed whenever the count is positive;
            // for example, 3 hinges of size 3.5 give "3 x 3.5" " followed by the radius.
            if (door.HingesPerDoor > 0)
            {
                AddOption(options, "Hinges", door.HingesPerDoor + " x " + door.HingeSize.ToString("0.###") + "\" " + door.HingeRadius);
            }
            // Entries are separated by four spaces, as in "System: A    Paint: B"; with no options
            // the box is left empty.
            OptionsTextBox.Text = string.Join("    ", options.ToArray());
        }

        /// <summary>
        /// Options with no value are left out.
        /// </summary>
        private void AddOption(List<string> options, string name, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                options.Add(name + ": " + value);
            }
        }

        /// <summary>
        /// Returns the seven labels in the order they were added, leaving out OptionsTextBox
        /// because it is not a Label.
        /// </summary>
        public List<Label> GetLabels()
        {
            List<Label> labels = new List<Label>();
            foreach (Control control in this.Controls)
            {
                if (control is Label)
                {
                    labels.Add((Label)control);
                }
            }
            return labels;
        }

        public List<TextBox> GetTextBoxes()
        {
            List<TextBox> textboxes = new List<TextBox>();
            foreach (Control control in this.Controls)
            {
                if (control is TextBox)
                {
                    textboxes.Add((TextBox)control);
                }
            }
            return textboxes;
        }
    }
}
