using System;
using System.Windows.Forms;

using IxleTec.Models;

namespace IxleTec
{
    /// <summary>
    /// Shows the program's title, product, version, copyright and company.
    /// </summary>
    public partial class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();

            // This runs after InitializeComponent, which creates the labels written below.
            AboutBoxModel model = AboutBoxModelFactory.create();
            this.Text = model.WindowTitle;
            ProductLabel.Text = model.AssemblyProduct;
            VersionLabel.Text = model.Version;
            CopyrightLabel.Text = model.Copyright;
            CompanyLabel.Text = model.Company;
        }
    }
}
