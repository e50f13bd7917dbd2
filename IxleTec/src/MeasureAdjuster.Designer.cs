namespace IxleTec
{
    partial class MeasureAdjuster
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
            this.GrowButton = new System.Windows.Forms.Button();
            this.ShrinkButton = new System.Windows.Forms.Button();
            this.LocationLabel = new System.Windows.Forms.Label();
            this.ValueLabel = new System.Windows.Forms.Label();
            this.LocationLabel2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // GrowButton
            // 
            this.GrowButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrowButton.Location = new System.Drawing.Point(57, 36);
            this.GrowButton.Name = "GrowButton";
            this.GrowButton.Size = new System.Drawing.Size(26, 23);
            this.GrowButton.TabIndex = 113;
            this.GrowButton.Text = "+";
            this.GrowButton.UseVisualStyleBackColor = true;
            this.GrowButton.Click += new System.EventHandler(this.GrowButton_Click);
            // 
            // ShrinkButton
            // 
            this.ShrinkButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ShrinkButton.Location = new System.Drawing.Point(30, 36);
            this.ShrinkButton.Name = "ShrinkButton";
            this.ShrinkButton.Size = new System.Drawing.Size(26, 23);
            this.ShrinkButton.TabIndex = 112;
            this.ShrinkButton.Text = "-";
            this.ShrinkButton.UseVisualStyleBackColor = true;
            this.ShrinkButton.Click += new System.EventHandler(this.ShrinkButton_Click);
            // 
            // LocationLabel
            // 
            this.LocationLabel.AutoSize = true;
            this.LocationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LocationLabel.ForeColor = System.Drawing.Color.SteelBlue;
            this.LocationLabel.Location = new System.Drawing.Point(3, 0);
            this.LocationLabel.MaximumSize = new System.Drawing.Size(300, 200);
            this.LocationLabel.Name = "LocationLabel";
            this.LocationLabel.Size = new System.Drawing.Size(101, 17);
            this.LocationLabel.TabIndex = 114;
            this.LocationLabel.Text = "Middle Width";
            this.LocationLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ValueLabel
            // 
            this.ValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ValueLabel.ForeColor = System.Drawing.Color.SteelBlue;
            this.ValueLabel.Location = new System.Drawing.Point(3, 17);
            this.ValueLabel.Name = "ValueLabel";
            this.ValueLabel.Size = new System.Drawing.Size(101, 17);
            this.ValueLabel.TabIndex = 115;
            this.ValueLabel.Text = "100.123";
            this.ValueLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LocationLabel2
            // 
            this.LocationLabel2.AutoSize = true;
            this.LocationLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LocationLabel2.ForeColor = System.Drawing.Color.SteelBlue;
            this.LocationLabel2.Location = new System.Drawing.Point(3, 0);
            this.LocationLabel2.MaximumSize = new System.Drawing.Size(300, 200);
            this.LocationLabel2.Name = "LocationLabel2";
            this.LocationLabel2.Size = new System.Drawing.Size(101, 17);
            this.LocationLabel2.TabIndex = 116;
            this.LocationLabel2.Text = "Middle Width";
            this.LocationLabel2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // MeasureAdjuster
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.LocationLabel2);
            this.Controls.Add(this.ValueLabel);
            this.Controls.Add(this.LocationLabel);
            this.Controls.Add(this.GrowButton);
            this.Controls.Add(this.ShrinkButton);
            this.Name = "MeasureAdjuster";
            this.Size = new System.Drawing.Size(111, 59);
            this.Load += new System.EventHandler(this.MeasureAdjuster_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button GrowButton;
        private System.Windows.Forms.Button ShrinkButton;
        private System.Windows.Forms.Label LocationLabel;
        private System.Windows.Forms.Label ValueLabel;
        private System.Windows.Forms.Label LocationLabel2;
    }
}
