using System.Collections.Generic;
using System.Windows.Forms;

namespace IxleTec
{
    /// <summary>
    /// The column titles above a printed hardware line. The function and price titles are blank
    /// when those columns are not shown.
    /// </summary>
    public partial class PrintedHardwareHeader : UserControl
    {
        public PrintedHardwareHeader(bool showPrices, bool showHWFunction)
        {
            InitializeComponent();
            if (!showPrices)
            {
                PriceLabel.Text = "";
            }
            if (!showHWFunction)
            {
                FunctionLabel.Text = "";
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
