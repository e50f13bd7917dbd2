namespace IxleTec
{
    partial class PrintedDoorHeader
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
            this.SuspendLayout();
            // 
            // StyleLabel
            // 
            this.StyleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.StyleLabel.Location = new System.Drawing.Point(0, 0);
            this.StyleLabel.Name = "StyleLabel";
            this.StyleLabel.Size = new System.Drawing.Size(150, 17);
            this.StyleLabel.TabIndex = 0;
            this.StyleLabel.Text = "Style";
            // 
            // FamilyLabel
            // 
            this.FamilyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.FamilyLabel.Location = new System.Drawing.Point(150, 0);
            this.FamilyLabel.Name = "FamilyLabel";
            this.FamilyLabel.Size = new System.Drawing.Size(130, 17);
            this.FamilyLabel.TabIndex = 1;
            this.FamilyLabel.Text = "Family";
            // 
            // CoreLabel
            // 
            this.CoreLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.CoreLabel.Location = new System.Drawing.Point(280, 0);
            this.CoreLabel.Name = "CoreLabel";
            this.CoreLabel.Size = new System.Drawing.Size(110, 17);
            this.CoreLabel.TabIndex = 2;
            this.CoreLabel.Text = "Core";
            // 
            // SizeLabel
            // 
            this.SizeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.SizeLabel.Location = new System.Drawing.Point(390, 0);
            this.SizeLabel.Name = "SizeLabel";
            this.SizeLabel.Size = new System.Drawing.Size(130, 17);
            this.SizeLabel.TabIndex = 3;
            this.SizeLabel.Text = "Size";
            // 
            // SwingLabel
            // 
            this.SwingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.SwingLabel.Location = new System.Drawing.Point(520, 0);
            this.SwingLabel.Name = "SwingLabel";
            this.SwingLabel.Size = new System.Drawing.Size(70, 17);
            this.SwingLabel.TabIndex = 4;
            this.SwingLabel.Text = "Swing";
            // 
            // PriceLabel
            // 
            this.PriceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.PriceLabel.Location = new System.Drawing.Point(590, 0);
            this.PriceLabel.Name = "PriceLabel";
            this.PriceLabel.Size = new System.Drawing.Size(90, 17);
            this.PriceLabel.TabIndex = 5;
            this.PriceLabel.Text = "Door";
            this.PriceLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // InstallLabel
            // 
            this.InstallLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.InstallLabel.Location = new System.Drawing.Point(680, 0);
            this.InstallLabel.Name = "InstallLabel";
            this.InstallLabel.Size = new System.Drawing.Size(93, 17);
            this.InstallLabel.TabIndex = 6;
            this.InstallLabel.Text = "Installation";
            this.InstallLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // PrintedDoorHeader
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
            this.Name = "PrintedDoorHeader";
            this.Size = new System.Drawing.Size(773, 17);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label StyleLabel;
        private System.Windows.Forms.Label FamilyLabel;
        private System.Windows.Forms.Label CoreLabel;
        private System.Windows.Forms.Label SizeLabel;
        private System.Windows.Forms.Label SwingLabel;
        private System.Windows.Forms.Label PriceLabel;
        private System.Windows.Forms.Label InstallLabel;
    }
}
