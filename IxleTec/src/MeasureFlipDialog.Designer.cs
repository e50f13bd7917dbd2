namespace IxleTec
{
    partial class MeasureFlipDialog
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.CancelButton = new System.Windows.Forms.Button();
            this.EncodedTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ReEncodedTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.DoItButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // CancelButton
            // 
            this.CancelButton.Location = new System.Drawing.Point(250, 476);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(117, 43);
            this.CancelButton.TabIndex = 3;
            this.CancelButton.Text = "Close";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // EncodedTextBox
            // 
            this.EncodedTextBox.Location = new System.Drawing.Point(36, 26);
            this.EncodedTextBox.Multiline = true;
            this.EncodedTextBox.Name = "EncodedTextBox";
            this.EncodedTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.EncodedTextBox.Size = new System.Drawing.Size(571, 156);
            this.EncodedTextBox.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(36, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "XML";
            // 
            // ReEncodedTextBox
            // 
            this.ReEncodedTextBox.Location = new System.Drawing.Point(39, 266);
            this.ReEncodedTextBox.Multiline = true;
            this.ReEncodedTextBox.Name = "ReEncodedTextBox";
            this.ReEncodedTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ReEncodedTextBox.Size = new System.Drawing.Size(571, 156);
            this.ReEncodedTextBox.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(36, 250);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Updated XML";
            // 
            // DoItButton
            // 
            this.DoItButton.Location = new System.Drawing.Point(250, 208);
            this.DoItButton.Name = "DoItButton";
            this.DoItButton.Size = new System.Drawing.Size(117, 43);
            this.DoItButton.TabIndex = 9;
            this.DoItButton.Text = "Do It!";
            this.DoItButton.UseVisualStyleBackColor = true;
            this.DoItButton.Click += new System.EventHandler(this.DoItButton_Click);
            // 
            // MeasureFlipDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(655, 534);
            this.Controls.Add(this.DoItButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ReEncodedTextBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.EncodedTextBox);
            this.Controls.Add(this.CancelButton);
            this.Name = "MeasureAdjustDialog";
            this.Text = "MeasureAdjustDialog";
            this.Load += new System.EventHandler(this.MeasureFlipDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private new System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.TextBox EncodedTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox ReEncodedTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button DoItButton;
    }
}
