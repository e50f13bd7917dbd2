namespace IxleTec
{
    partial class PrintedAddlHardwareHeader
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
            this.OpeningLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.OpeningLabel.Location = new System.Drawing.Point(0, 0);
            this.OpeningLabel.Name = "OpeningLabel";
            this.OpeningLabel.Size = new System.Drawing.Size(80, 17);
            this.OpeningLabel.TabIndex = 0;
            this.OpeningLabel.Text = "Opening";
            // 
            // TypeLabel
            // 
            this.TypeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.TypeLabel.Location = new System.Drawing.Point(80, 0);
            this.TypeLabel.Name = "TypeLabel";
            this.TypeLabel.Size = new System.Drawing.Size(200, 17);
            this.TypeLabel.TabIndex = 1;
            this.TypeLabel.Text = "Type";
            // 
            // ItemLabel
            // 
            this.ItemLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.ItemLabel.Location = new System.Drawing.Point(280, 0);
            this.ItemLabel.Name = "ItemLabel";
            this.ItemLabel.Size = new System.Drawing.Size(410, 17);
            this.ItemLabel.TabIndex = 2;
            this.ItemLabel.Text = "Item";
            // 
            // PriceLabel
            // 
            this.PriceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.PriceLabel.Location = new System.Drawing.Point(690, 0);
            this.PriceLabel.Name = "PriceLabel";
            this.PriceLabel.Size = new System.Drawing.Size(83, 17);
            this.PriceLabel.TabIndex = 3;
            this.PriceLabel.Text = "Price";
            this.PriceLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // PrintedAddlHardwareHeader
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.OpeningLabel);
            this.Controls.Add(this.TypeLabel);
            this.Controls.Add(this.ItemLabel);
            this.Controls.Add(this.PriceLabel);
            this.Name = "PrintedAddlHardwareHeader";
            this.Size = new System.Drawing.Size(773, 17);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label OpeningLabel;
        private System.Windows.Forms.Label TypeLabel;
        private System.Windows.Forms.Label ItemLabel;
        private System.Windows.Forms.Label PriceLabel;
    }
}
