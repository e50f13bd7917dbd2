namespace IxleTec
{
    partial class PrintJobDialog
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
            this.ShowPricesCheckBox = new System.Windows.Forms.CheckBox();
            this.ShowHWFunctionCheckBox = new System.Windows.Forms.CheckBox();
            this.SignatureControl = new IxleTec.SignatureControl();
            this.PreviewButton = new System.Windows.Forms.Button();
            this.PrintButton = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ShowPricesCheckBox
            // 
            this.ShowPricesCheckBox.AutoSize = true;
            this.ShowPricesCheckBox.Checked = true;
            this.ShowPricesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ShowPricesCheckBox.Location = new System.Drawing.Point(12, 12);
            this.ShowPricesCheckBox.Name = "ShowPricesCheckBox";
            this.ShowPricesCheckBox.Size = new System.Drawing.Size(82, 17);
            this.ShowPricesCheckBox.TabIndex = 0;
            this.ShowPricesCheckBox.Text = "Show prices";
            this.ShowPricesCheckBox.UseVisualStyleBackColor = true;
            // 
            // ShowHWFunctionCheckBox
            // 
            this.ShowHWFunctionCheckBox.AutoSize = true;
            this.ShowHWFunctionCheckBox.Checked = true;
            this.ShowHWFunctionCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ShowHWFunctionCheckBox.Location = new System.Drawing.Point(140, 12);
            this.ShowHWFunctionCheckBox.Name = "ShowHWFunctionCheckBox";
            this.ShowHWFunctionCheckBox.Size = new System.Drawing.Size(145, 17);
            this.ShowHWFunctionCheckBox.TabIndex = 1;
            this.ShowHWFunctionCheckBox.Text = "Show hardware function";
            this.ShowHWFunctionCheckBox.UseVisualStyleBackColor = true;
            // 
            // SignatureControl
            // 
            this.SignatureControl.Location = new System.Drawing.Point(12, 40);
            this.SignatureControl.Name = "SignatureControl";
            this.SignatureControl.TabIndex = 2;
            // 
            // PreviewButton
            // 
            this.PreviewButton.Location = new System.Drawing.Point(294, 190);
            this.PreviewButton.Name = "PreviewButton";
            this.PreviewButton.Size = new System.Drawing.Size(100, 30);
            this.PreviewButton.TabIndex = 3;
            this.PreviewButton.Text = "Preview";
            this.PreviewButton.UseVisualStyleBackColor = true;
            this.PreviewButton.Click += new System.EventHandler(this.PreviewButton_Click);
            // 
            // PrintButton
            // 
            this.PrintButton.Location = new System.Drawing.Point(403, 190);
            this.PrintButton.Name = "PrintButton";
            this.PrintButton.Size = new System.Drawing.Size(100, 30);
            this.PrintButton.TabIndex = 4;
            this.PrintButton.Text = "Print";
            this.PrintButton.UseVisualStyleBackColor = true;
            this.PrintButton.Click += new System.EventHandler(this.PrintButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseButton.Location = new System.Drawing.Point(512, 190);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(100, 30);
            this.CloseButton.TabIndex = 5;
            this.CloseButton.Text = "Close";
            this.CloseButton.UseVisualStyleBackColor = true;
            // 
            // PrintJobDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CloseButton;
            this.ClientSize = new System.Drawing.Size(624, 232);
            this.Controls.Add(this.ShowPricesCheckBox);
            this.Controls.Add(this.ShowHWFunctionCheckBox);
            this.Controls.Add(this.SignatureControl);
            this.Controls.Add(this.PreviewButton);
            this.Controls.Add(this.PrintButton);
            this.Controls.Add(this.CloseButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintJobDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print Quote";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox ShowPricesCheckBox;
        private System.Windows.Forms.CheckBox ShowHWFunctionCheckBox;
        private IxleTec.SignatureControl SignatureControl;
        private System.Windows.Forms.Button PreviewButton;
        private System.Windows.Forms.Button PrintButton;
        private System.Windows.Forms.Button CloseButton;
    }
}
