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
            this.LogoPictureBox = new System.Windows.Forms.PictureBox();
            this.OpenJobButton = new System.Windows.Forms.Button();
            this.UploadButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // LogoPictureBox
            // 
            this.LogoPictureBox.Image = global::IxleTec.Properties.Resources.mitafen_logo_big;
            this.LogoPictureBox.Location = new System.Drawing.Point(440, 40);
            this.LogoPictureBox.Name = "LogoPictureBox";
            this.LogoPictureBox.Size = new System.Drawing.Size(400, 160);
            this.LogoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.LogoPictureBox.TabIndex = 0;
            this.LogoPictureBox.TabStop = false;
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
            // MenuPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.UploadButton);
            this.Controls.Add(this.OpenJobButton);
            this.Controls.Add(this.LogoPictureBox);
            this.Name = "MenuPage";
            this.Size = new System.Drawing.Size(1280, 748);
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.PictureBox LogoPictureBox;
        private System.Windows.Forms.Button OpenJobButton;
        private System.Windows.Forms.Button UploadButton;
    }
}
