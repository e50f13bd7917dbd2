using System.Collections.Generic;
using System.Windows.Forms;

namespace IxleTec
{
    /// <summary>
    /// The column titles above the printed additional hardware lines. The price title is blank
    /// when prices are not shown.
    /// </summary>
    public partial class PrintedAddlHardwareHeader : UserControl
    {
        public PrintedAddlHardwareHeader(bool showPrices)
        {
            InitializeComponent();
            if (!showPrices)
            {
                PriceLabel.Text = "";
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
