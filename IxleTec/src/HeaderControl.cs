using System;
using System.Windows.Forms;

using IxleTec.Properties;

namespace IxleTec
{
    /// <summary>
    /// The banner at the top of each page: the logo, and a button back to the menu.
    /// </summary>
    public partial class HeaderControl : UserControl
    {
        public HeaderControl()
        {
            InitializeComponent();
        }

        private void BackButton_Click(object sender, EventArgs e)
        {
            MainPage.OpenMenuPage();
        }

        private void BackButton_MouseEnter(object sender, EventArgs e)
        {
            BackButton.Image = Resources.goback_over;
        }

        private void BackButton_MouseLeave(object sender, EventArgs e)
        {
            BackButton.Image = Resources.goback;
        }
    }
}
