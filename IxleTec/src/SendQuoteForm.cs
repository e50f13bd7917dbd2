/*
 * Asks whether to email a basic estimate for a job and reports the choice as DialogResult: Cancel
 * for no email, Yes for the basic estimate. Ticking the signed box updates the job and saves it at
 * once.
 */
using System;
using System.Windows.Forms;

namespace IxleTec
{
    using IxleTec.Models;
    using Persistence;

    public partial class SendQuoteForm : Form
    {
        Job job;

        public SendQuoteForm(Job job)
        {
            InitializeComponent();
            this.job = job;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (DontSendQuoteRadioButton.Checked)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            else if (SendBasicQuoteRadioButton.Checked)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Yes;
            }
            this.Close();
        }

        private void SendQuoteForm_Load(object sender, EventArgs e)
        {
            // Defaults to no email. The signed box is hidden when the job is already signed or its
            // sales status is Decline.
            DontSendQuoteRadioButton.Checked = true;
            if (job.JobSigned || job.SalesStatus == "Decline")
                MarkAsSignedCheckBox.Visible = false;
        }

        private void MarkAsSignedCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            job.JobSigned = MarkAsSignedCheckBox.Checked;
            FileSystem.SaveJobToJambscan(job, false);
        }
    }
}
