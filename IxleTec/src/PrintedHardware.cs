using System.Collections.Generic;
using System.Windows.Forms;
using IxleTec.Models;

namespace IxleTec
{
    /// <summary>
    /// One printed line for a door's main hardware. Its price is the catalogue price of the
    /// hardware, its finish and its function; the door's additional hardware is printed apart.
    /// </summary>
    public partial class PrintedHardware : UserControl
    {
        Door door;
        bool showPrices;
        bool showHWFunction;

        public PrintedHardware(Door door, bool showPrices, bool showHWFunction)
        {
            InitializeComponent();
            this.door = door;
            this.showPrices = showPrices;
            this.showHWFunction = showHWFunction;
            PopulateFields();
        }

        private void PopulateFields()
        {
            HardwareLabel.Text = door.Hardware;
            FinishLabel.Text = door.HardwareFinish;
            if (showHWFunction)
            {
                FunctionLabel.Text = door.HardwareHandleFunction;
            }
            RosetteLabel.Text = door.HardwareHandleRosette;
            if (showPrices)
            {
                PriceLabel.Text = (door.MainHardwarePrice + door.MainHardwareFinishPrice + door.MainHardwareFunctionPrice).ToString("C");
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
