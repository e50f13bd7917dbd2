namespace IxleTec
{
    partial class SendQuoteForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.DontSendQuoteRadioButton = new System.Windows.Forms.RadioButton();
            this.button1 = new System.Windows.Forms.Button();
            this.SendBasicQuoteRadioButton = new System.Windows.Forms.RadioButton();
            this.MarkAsSignedCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // DontSendQuoteRadioButton
            // 
            this.DontSendQuoteRadioButton.AutoSize = true;
            this.DontSendQuoteRadioButton.Location = new System.Drawing.Point(56, 48);
            this.DontSendQuoteRadioButton.Name = "DontSendQuoteRadioButton";
            this.DontSendQuoteRadioButton.Size = new System.Drawing.Size(130, 17);
            this.DontSendQuoteRadioButton.TabIndex = 2;
            this.DontSendQuoteRadioButton.TabStop = true;
            this.DontSendQuoteRadioButton.Text = "Do Not Email Estimate";
            this.DontSendQuoteRadioButton.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(85, 131);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = "Ok";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // SendBasicQuoteRadioButton
            // 
            this.SendBasicQuoteRadioButton.AutoSize = true;
            this.SendBasicQuoteRadioButton.Location = new System.Drawing.Point(56, 12);
            this.SendBasicQuoteRadioButton.Name = "SendBasicQuoteRadioButton";
            this.SendBasicQuoteRadioButton.Size = new System.Drawing.Size(122, 17);
            this.SendBasicQuoteRadioButton.TabIndex = 5;
            this.SendBasicQuoteRadioButton.TabStop = true;
            this.SendBasicQuoteRadioButton.Text = "Email Basic Estimate";
            this.SendBasicQuoteRadioButton.UseVisualStyleBackColor = true;
            // 
            // MarkAsSignedCheckBox
            // 
            this.MarkAsSignedCheckBox.AutoSize = true;
            this.MarkAsSignedCheckBox.Location = new System.Drawing.Point(56, 93);
            this.MarkAsSignedCheckBox.Name = "MarkAsSignedCheckBox";
            this.MarkAsSignedCheckBox.Size = new System.Drawing.Size(104, 17);
            this.MarkAsSignedCheckBox.TabIndex = 6;
            this.MarkAsSignedCheckBox.Text = "Customer signed";
            this.MarkAsSignedCheckBox.UseVisualStyleBackColor = true;
            this.MarkAsSignedCheckBox.CheckedChanged += new System.EventHandler(this.MarkAsSignedCheckBox_CheckedChanged);
            // 
            // SendQuoteForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(256, 164);
            this.ControlBox = false;
            this.Controls.Add(this.MarkAsSignedCheckBox);
            this.Controls.Add(this.SendBasicQuoteRadioButton);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.DontSendQuoteRadioButton);
            this.Name = "SendQuoteForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Quote Options";
            this.Load += new System.EventHandler(this.SendQuoteForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button button1;
        public System.Windows.Forms.RadioButton DontSendQuoteRadioButton;
        public System.Windows.Forms.RadioButton SendBasicQuoteRadioButton;
        private System.Windows.Forms.CheckBox MarkAsSignedCheckBox;
    }
}
