using System;
using System.Windows.Forms;

namespace IxleTec
{
    /// <summary>
    /// The first page: a button for each thing that no other page leads to.
    /// </summary>
    public partial class MenuPage : UserControl
    {
        public MenuPage()
        {
            InitializeComponent();
        }

        private void OpenJobButton_Click(object sender, EventArgs e)
        {
            MainPage.OpenDownloadPage();
        }

        private void UploadButton_Click(object sender, EventArgs e)
        {
            MainPage.OpenUploadPage();
        }
    }
}
