using System.Collections.Generic;
using System.Windows.Forms;

namespace IxleTec
{
    /// <summary>
    /// The column titles above a printed door line. The price titles are blank when prices are
    /// not shown.
    /// </summary>
    public partial class PrintedDoorHeader : UserControl
    {
        public PrintedDoorHeader(bool showPrices)
        {
            InitializeComponent();
            if (!showPrices)
            {
                PriceLabel.Text = "";
                InstallLabel.Text = "";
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
