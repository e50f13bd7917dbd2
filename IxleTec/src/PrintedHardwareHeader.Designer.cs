namespace IxleTec
{
    partial class PrintedHardwareHeader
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
            this.HardwareLabel = new System.Windows.Forms.Label();
            this.FinishLabel = new System.Windows.Forms.Label();
            this.FunctionLabel = new System.Windows.Forms.Label();
            this.RosetteLabel = new System.Windows.Forms.Label();
            this.PriceLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // HardwareLabel
            // 
            this.HardwareLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.HardwareLabel.Location = new System.Drawing.Point(0, 0);
            this.HardwareLabel.Name = "HardwareLabel";
            this.HardwareLabel.Size = new System.Drawing.Size(250, 17);
            this.HardwareLabel.TabIndex = 0;
            this.HardwareLabel.Text = "Hardware";
            // 
            // FinishLabel
            // 
            this.FinishLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.FinishLabel.Location = new System.Drawing.Point(250, 0);
            this.FinishLabel.Name = "FinishLabel";
            this.FinishLabel.Size = new System.Drawing.Size(170, 17);
            this.FinishLabel.TabIndex = 1;
            this.FinishLabel.Text = "Finish";
            // 
            // FunctionLabel
            // 
            this.FunctionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.FunctionLabel.Location = new System.Drawing.Point(420, 0);
            this.FunctionLabel.Name = "FunctionLabel";
            this.FunctionLabel.Size = new System.Drawing.Size(170, 17);
            this.FunctionLabel.TabIndex = 2;
            this.FunctionLabel.Text = "Function";
            // 
            // RosetteLabel
            // 
            this.RosetteLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.RosetteLabel.Location = new System.Drawing.Point(590, 0);
            this.RosetteLabel.Name = "RosetteLabel";
            this.RosetteLabel.Size = new System.Drawing.Size(100, 17);
            this.RosetteLabel.TabIndex = 3;
            this.RosetteLabel.Text = "Rosette";
            // 
            // PriceLabel
            // 
            this.PriceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.PriceLabel.Location = new System.Drawing.Point(690, 0);
            this.PriceLabel.Name = "PriceLabel";
            this.PriceLabel.Size = new System.Drawing.Size(83, 17);
            this.PriceLabel.TabIndex = 4;
            this.PriceLabel.Text = "Price";
            this.PriceLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // PrintedHardwareHeader
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.HardwareLabel);
            this.Controls.Add(this.FinishLabel);
            this.Controls.Add(this.FunctionLabel);
            this.Controls.Add(this.RosetteLabel);
            this.Controls.Add(this.PriceLabel);
            this.Name = "PrintedHardwareHeader";
            this.Size = new System.Drawing.Size(773, 17);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label HardwareLabel;
        private System.Windows.Forms.Label FinishLabel;
        private System.Windows.Forms.Label FunctionLabel;
        private System.Windows.Forms.Label RosetteLabel;
        private System.Windows.Forms.Label PriceLabel;
    }
}
