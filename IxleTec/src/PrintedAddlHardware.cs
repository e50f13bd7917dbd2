/*
 * Fills one row of four labels (opening number, hardware type, item text and price) from a door
 * and one of its hardware items. The columns sit at the same offsets and widths as
 * PrintedAddlHardwareHeader. The constructor populates the row once, and GetLabels then returns
 * the labels in the order the designer added them.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using IxleTec.Models;

namespace IxleTec
{
    /// <summary>
    /// One printed line for an item of a door's additional hardware, with the door's opening.
    /// </summary>
    public partial class PrintedAddlHardware : UserControl
    {
        Door door;
        ExtraHardware hardware;
        bool showPrices;

        public PrintedAddlHardware(Door door, ExtraHardware hardware, bool showPrices)
        {
            // This must run before PopulateFields, because the labels are null until it creates
            // them.
            InitializeComponent();
            this.door = door;
            this.hardware = hardware;
            this.showPrices = showPrices;
            PopulateFields();
        }

        private void PopulateFields()
        {
            OpeningLabel.Text = door.OpeningNumber;
            TypeLabel.Text = hardware.Type;
            ItemLabel.Text = hardware.Text;
            // When prices are hidden, the price label keeps its empty designer text and the column
            // stays blank.
            if (showPrices)
            {
                PriceLabel.Text = hardware.Price.ToString("C");
            }
        }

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
    }
}
