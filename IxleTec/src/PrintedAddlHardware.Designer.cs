namespace IxleTec
{
    partial class PrintedAddlHardware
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
            this.OpeningLabel = new System.Windows.Forms.Label();
            this.TypeLabel = new System.Windows.Forms.Label();
            this.ItemLabel = new System.Windows.Forms.Label();
            this.PriceLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // OpeningLabel
            // 
            this.OpeningLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.OpeningLabel.Location = new System.Drawing.Point(0, 0);
            this.OpeningLabel.Name = "OpeningLabel";
            this.OpeningLabel.Size = new System.Drawing.Size(80, 18);
            this.OpeningLabel.TabIndex = 0;
            // 
            // TypeLabel
            // 
            this.TypeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.TypeLabel.Location = new System.Drawing.Point(80, 0);
            this.TypeLabel.Name = "TypeLabel";
            this.TypeLabel.Size = new System.Drawing.Size(200, 18);
            this.TypeLabel.TabIndex = 1;
            // 
            // ItemLabel
            // 
            this.ItemLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.ItemLabel.Location = new System.Drawing.Point(280, 0);
            this.ItemLabel.Name = "ItemLabel";
            this.ItemLabel.Size = new System.Drawing.Size(410, 18);
            this.ItemLabel.TabIndex = 2;
            // 
            // PriceLabel
            // 
            this.PriceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.PriceLabel.Location = new System.Drawing.Point(690, 0);
            this.PriceLabel.Name = "PriceLabel";
            this.PriceLabel.Size = new System.Drawing.Size(83, 18);
            this.PriceLabel.TabIndex = 3;
            this.PriceLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // PrintedAddlHardware
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.OpeningLabel);
            this.Controls.Add(this.TypeLabel);
            this.Controls.Add(this.ItemLabel);
            this.Controls.Add(this.PriceLabel);
            this.Name = "PrintedAddlHardware";
            this.Size = new System.Drawing.Size(773, 18);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label OpeningLabel;
        private System.Windows.Forms.Label TypeLabel;
        private System.Windows.Forms.Label ItemLabel;
        private System.Windows.Forms.Label PriceLabel;
    }
}
