namespace IxleTec
{
    partial class MenuPage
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
            this.headerControl1 = new IxleTec.HeaderControl();
            this.OpenJobButton = new System.Windows.Forms.Button();
            this.UploadButton = new System.Windows.Forms.Button();
            this.AdjustButton = new System.Windows.Forms.Button();
            this.FlipButton = new System.Windows.Forms.Button();
            this.AboutButton = new System.Windows.Forms.Button();
            this.CalibrateButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // headerControl1
            // 
            this.headerControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.headerControl1.Location = new System.Drawing.Point(0, 0);
            this.headerControl1.Name = "headerControl1";
            this.headerControl1.Size = new System.Drawing.Size(1303, 96);
            this.headerControl1.TabIndex = 0;
            // 
            // OpenJobButton
            // 
            this.OpenJobButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.OpenJobButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.OpenJobButton.Image = global::IxleTec.Properties.Resources.openexisting;
            this.OpenJobButton.Location = new System.Drawing.Point(340, 240);
            this.OpenJobButton.Name = "OpenJobButton";
            this.OpenJobButton.Size = new System.Drawing.Size(280, 80);
            this.OpenJobButton.TabIndex = 1;
            this.OpenJobButton.Text = "Open Job";
            this.OpenJobButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.OpenJobButton.UseVisualStyleBackColor = true;
            this.OpenJobButton.Click += new System.EventHandler(this.OpenJobButton_Click);
            // 
            // UploadButton
            // 
            this.UploadButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.UploadButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.UploadButton.Image = global::IxleTec.Properties.Resources.uploadorder_big;
            this.UploadButton.Location = new System.Drawing.Point(660, 240);
            this.UploadButton.Name = "UploadButton";
            this.UploadButton.Size = new System.Drawing.Size(280, 80);
            this.UploadButton.TabIndex = 2;
            this.UploadButton.Text = "Upload Jobs";
            this.UploadButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.UploadButton.UseVisualStyleBackColor = true;
            this.UploadButton.Click += new System.EventHandler(this.UploadButton_Click);
            // 
            // AdjustButton
            // 
            this.AdjustButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AdjustButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.AdjustButton.Image = global::IxleTec.Properties.Resources.adjust;
            this.AdjustButton.Location = new System.Drawing.Point(180, 380);
            this.AdjustButton.Name = "AdjustButton";
            this.AdjustButton.Size = new System.Drawing.Size(280, 80);
            this.AdjustButton.TabIndex = 3;
            this.AdjustButton.Text = "Adjust Measures";
            this.AdjustButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.AdjustButton.UseVisualStyleBackColor = true;
            this.AdjustButton.Click += new System.EventHandler(this.AdjustButton_Click);
            // 
            // FlipButton
            // 
            this.FlipButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FlipButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.FlipButton.Image = global::IxleTec.Properties.Resources.adjust;
            this.FlipButton.Location = new System.Drawing.Point(500, 380);
            this.FlipButton.Name = "FlipButton";
            this.FlipButton.Size = new System.Drawing.Size(280, 80);
            this.FlipButton.TabIndex = 4;
            this.FlipButton.Text = "Flip Measures";
            this.FlipButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.FlipButton.UseVisualStyleBackColor = true;
            this.FlipButton.Click += new System.EventHandler(this.FlipButton_Click);
            // 
            // AboutButton
            // 
            this.AboutButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AboutButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.AboutButton.Image = global::IxleTec.Properties.Resources.about;
            this.AboutButton.Location = new System.Drawing.Point(820, 380);
            this.AboutButton.Name = "AboutButton";
            this.AboutButton.Size = new System.Drawing.Size(280, 80);
            this.AboutButton.TabIndex = 5;
            this.AboutButton.Text = "About";
            this.AboutButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.AboutButton.UseVisualStyleBackColor = true;
            this.AboutButton.Click += new System.EventHandler(this.AboutButton_Click);
            // 
            // CalibrateButton
            // 
            this.CalibrateButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CalibrateButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.CalibrateButton.Location = new System.Drawing.Point(500, 520);
            this.CalibrateButton.Name = "CalibrateButton";
            this.CalibrateButton.Size = new System.Drawing.Size(280, 80);
            this.CalibrateButton.TabIndex = 6;
            this.CalibrateButton.Text = "Calibrate";
            this.CalibrateButton.UseVisualStyleBackColor = true;
            this.CalibrateButton.Click += new System.EventHandler(this.CalibrateButton_Click);
            // 
            // MenuPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.CalibrateButton);
            this.Controls.Add(this.AboutButton);
            this.Controls.Add(this.FlipButton);
            this.Controls.Add(this.AdjustButton);
            this.Controls.Add(this.UploadButton);
            this.Controls.Add(this.OpenJobButton);
            this.Controls.Add(this.headerControl1);
            this.Name = "MenuPage";
            this.Size = new System.Drawing.Size(1280, 748);
            this.ResumeLayout(false);

        }

        private HeaderControl headerControl1;
        private System.Windows.Forms.Button OpenJobButton;
        private System.Windows.Forms.Button UploadButton;
        private System.Windows.Forms.Button AdjustButton;
        private System.Windows.Forms.Button FlipButton;
        private System.Windows.Forms.Button AboutButton;
        private System.Windows.Forms.Button CalibrateButton;
    }
}
