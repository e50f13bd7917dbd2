namespace IxleTec
{
    partial class PrintedDoor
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
            this.StyleLabel = new System.Windows.Forms.Label();
            this.FamilyLabel = new System.Windows.Forms.Label();
            this.CoreLabel = new System.Windows.Forms.Label();
            this.SizeLabel = new System.Windows.Forms.Label();
            this.SwingLabel = new System.Windows.Forms.Label();
            this.PriceLabel = new System.Windows.Forms.Label();
            this.InstallLabel = new System.Windows.Forms.Label();
            this.OptionsTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // StyleLabel
            // 
            this.StyleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.StyleLabel.Location = new System.Drawing.Point(0, 0);
            this.StyleLabel.Name = "StyleLabel";
            this.StyleLabel.Size = new System.Drawing.Size(150, 18);
            this.StyleLabel.TabIndex = 0;
            // 
            // FamilyLabel
            // 
            this.FamilyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.FamilyLabel.Location = new System.Drawing.Point(150, 0);
            this.FamilyLabel.Name = "FamilyLabel";
            this.FamilyLabel.Size = new System.Drawing.Size(130, 18);
            this.FamilyLabel.TabIndex = 1;
            // 
            // CoreLabel
            // 
            this.CoreLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.CoreLabel.Location = new System.Drawing.Point(280, 0);
            this.CoreLabel.Name = "CoreLabel";
            this.CoreLabel.Size = new System.Drawing.Size(110, 18);
            this.CoreLabel.TabIndex = 2;
            // 
            // SizeLabel
            // 
            this.SizeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.SizeLabel.Location = new System.Drawing.Point(390, 0);
            this.SizeLabel.Name = "SizeLabel";
            this.SizeLabel.Size = new System.Drawing.Size(130, 18);
            this.SizeLabel.TabIndex = 3;
            // 
            // SwingLabel
            // 
            this.SwingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.SwingLabel.Location = new System.Drawing.Point(520, 0);
            this.SwingLabel.Name = "SwingLabel";
            this.SwingLabel.Size = new System.Drawing.Size(70, 18);
            this.SwingLabel.TabIndex = 4;
            // 
            // PriceLabel
            // 
            this.PriceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.PriceLabel.Location = new System.Drawing.Point(590, 0);
            this.PriceLabel.Name = "PriceLabel";
            this.PriceLabel.Size = new System.Drawing.Size(90, 18);
            this.PriceLabel.TabIndex = 5;
            this.PriceLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // InstallLabel
            // 
            this.InstallLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.InstallLabel.Location = new System.Drawing.Point(680, 0);
            this.InstallLabel.Name = "InstallLabel";
            this.InstallLabel.Size = new System.Drawing.Size(93, 18);
            this.InstallLabel.TabIndex = 6;
            this.InstallLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // OptionsTextBox
            // 
            this.OptionsTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.OptionsTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.OptionsTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.OptionsTextBox.Location = new System.Drawing.Point(0, 19);
            this.OptionsTextBox.Multiline = true;
            this.OptionsTextBox.Name = "OptionsTextBox";
            this.OptionsTextBox.ReadOnly = true;
            this.OptionsTextBox.Size = new System.Drawing.Size(773, 17);
            this.OptionsTextBox.TabIndex = 7;
            // 
            // PrintedDoor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.StyleLabel);
            this.Controls.Add(this.FamilyLabel);
            this.Controls.Add(this.CoreLabel);
            this.Controls.Add(this.SizeLabel);
            this.Controls.Add(this.SwingLabel);
            this.Controls.Add(this.PriceLabel);
            this.Controls.Add(this.InstallLabel);
            this.Controls.Add(this.OptionsTextBox);
            this.Name = "PrintedDoor";
            this.Size = new System.Drawing.Size(773, 36);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label StyleLabel;
        private System.Windows.Forms.Label FamilyLabel;
        private System.Windows.Forms.Label CoreLabel;
        private System.Windows.Forms.Label SizeLabel;
        private System.Windows.Forms.Label SwingLabel;
        private System.Windows.Forms.Label PriceLabel;
        private System.Windows.Forms.Label InstallLabel;
        private System.Windows.Forms.TextBox OptionsTextBox;
    }
}
