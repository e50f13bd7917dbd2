namespace IxleTec.UserControls.LaserMeasure
{
    partial class LaserMeasurePage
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
            this.CustomerCaptionLabel = new System.Windows.Forms.Label();
            this.CustomerNameLabel = new System.Windows.Forms.Label();
            this.DoorCaptionLabel = new System.Windows.Forms.Label();
            this.DoorNumberLabel = new System.Windows.Forms.Label();
            this.RoomCaptionLabel = new System.Windows.Forms.Label();
            this.RoomLabel = new System.Windows.Forms.Label();
            this.StyleCaptionLabel = new System.Windows.Forms.Label();
            this.StyleLabel = new System.Windows.Forms.Label();
            this.DiagramPictureBox = new System.Windows.Forms.PictureBox();
            this.OffsetsGroupBox = new System.Windows.Forms.GroupBox();
            this.StatusLabel = new System.Windows.Forms.Label();
            this.MeasureButton = new System.Windows.Forms.Button();
            this.ResetButton = new System.Windows.Forms.Button();
            this.ImportButton = new System.Windows.Forms.Button();
            this.CsvOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.DiagramPictureBox)).BeginInit();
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
            // CustomerCaptionLabel
            // 
            this.CustomerCaptionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.CustomerCaptionLabel.Location = new System.Drawing.Point(20, 110);
            this.CustomerCaptionLabel.Name = "CustomerCaptionLabel";
            this.CustomerCaptionLabel.Size = new System.Drawing.Size(120, 26);
            this.CustomerCaptionLabel.TabIndex = 1;
            this.CustomerCaptionLabel.Text = "Customer:";
            // 
            // CustomerNameLabel
            // 
            this.CustomerNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.CustomerNameLabel.Location = new System.Drawing.Point(140, 110);
            this.CustomerNameLabel.Name = "CustomerNameLabel";
            this.CustomerNameLabel.Size = new System.Drawing.Size(320, 26);
            this.CustomerNameLabel.TabIndex = 2;
            // 
            // DoorCaptionLabel
            // 
            this.DoorCaptionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.DoorCaptionLabel.Location = new System.Drawing.Point(20, 140);
            this.DoorCaptionLabel.Name = "DoorCaptionLabel";
            this.DoorCaptionLabel.Size = new System.Drawing.Size(120, 26);
            this.DoorCaptionLabel.TabIndex = 3;
            this.DoorCaptionLabel.Text = "Door:";
            // 
            // DoorNumberLabel
            // 
            this.DoorNumberLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.DoorNumberLabel.Location = new System.Drawing.Point(140, 140);
            this.DoorNumberLabel.Name = "DoorNumberLabel";
            this.DoorNumberLabel.Size = new System.Drawing.Size(320, 26);
            this.DoorNumberLabel.TabIndex = 4;
            // 
            // RoomCaptionLabel
            // 
            this.RoomCaptionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.RoomCaptionLabel.Location = new System.Drawing.Point(20, 170);
            this.RoomCaptionLabel.Name = "RoomCaptionLabel";
            this.RoomCaptionLabel.Size = new System.Drawing.Size(120, 26);
            this.RoomCaptionLabel.TabIndex = 5;
            this.RoomCaptionLabel.Text = "Room:";
            // 
            // RoomLabel
            // 
            this.RoomLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.RoomLabel.Location = new System.Drawing.Point(140, 170);
            this.RoomLabel.Name = "RoomLabel";
            this.RoomLabel.Size = new System.Drawing.Size(320, 26);
            this.RoomLabel.TabIndex = 6;
            // 
            // StyleCaptionLabel
            // 
            this.StyleCaptionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.StyleCaptionLabel.Location = new System.Drawing.Point(20, 200);
            this.StyleCaptionLabel.Name = "StyleCaptionLabel";
            this.StyleCaptionLabel.Size = new System.Drawing.Size(120, 26);
            this.StyleCaptionLabel.TabIndex = 7;
            this.StyleCaptionLabel.Text = "Style:";
            // 
            // StyleLabel
            // 
            this.StyleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.StyleLabel.Location = new System.Drawing.Point(140, 200);
            this.StyleLabel.Name = "StyleLabel";
            this.StyleLabel.Size = new System.Drawing.Size(320, 26);
            this.StyleLabel.TabIndex = 8;
            // 
            // DiagramPictureBox
            // 
            this.DiagramPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DiagramPictureBox.Location = new System.Drawing.Point(20, 240);
            this.DiagramPictureBox.Name = "DiagramPictureBox";
            this.DiagramPictureBox.Size = new System.Drawing.Size(440, 490);
            this.DiagramPictureBox.TabIndex = 9;
            this.DiagramPictureBox.TabStop = false;
            // 
            // OffsetsGroupBox
            // 
            this.OffsetsGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.OffsetsGroupBox.Location = new System.Drawing.Point(500, 110);
            this.OffsetsGroupBox.Name = "OffsetsGroupBox";
            this.OffsetsGroupBox.Size = new System.Drawing.Size(560, 440);
            this.OffsetsGroupBox.TabIndex = 10;
            this.OffsetsGroupBox.TabStop = false;
            this.OffsetsGroupBox.Text = "Hardware offsets (inches)";
            // 
            // StatusLabel
            // 
            this.StatusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.StatusLabel.Location = new System.Drawing.Point(500, 570);
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(760, 30);
            this.StatusLabel.TabIndex = 11;
            // 
            // MeasureButton
            // 
            this.MeasureButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MeasureButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.MeasureButton.Location = new System.Drawing.Point(500, 620);
            this.MeasureButton.Name = "MeasureButton";
            this.MeasureButton.Size = new System.Drawing.Size(200, 60);
            this.MeasureButton.TabIndex = 12;
            this.MeasureButton.Text = "Measure";
            this.MeasureButton.UseVisualStyleBackColor = true;
            this.MeasureButton.Click += new System.EventHandler(this.MeasureButton_Click);
            // 
            // ResetButton
            // 
            this.ResetButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ResetButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.ResetButton.Location = new System.Drawing.Point(720, 620);
            this.ResetButton.Name = "ResetButton";
            this.ResetButton.Size = new System.Drawing.Size(200, 60);
            this.ResetButton.TabIndex = 13;
            this.ResetButton.Text = "Reset";
            this.ResetButton.UseVisualStyleBackColor = true;
            this.ResetButton.Click += new System.EventHandler(this.ResetButton_Click);
            // 
            // ImportButton
            // 
            this.ImportButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ImportButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.ImportButton.Location = new System.Drawing.Point(940, 620);
            this.ImportButton.Name = "ImportButton";
            this.ImportButton.Size = new System.Drawing.Size(200, 60);
            this.ImportButton.TabIndex = 14;
            this.ImportButton.Text = "Import CSV";
            this.ImportButton.UseVisualStyleBackColor = true;
            this.ImportButton.Click += new System.EventHandler(this.ImportButton_Click);
            // 
            // CsvOpenFileDialog
            // 
            this.CsvOpenFileDialog.Filter = "Leica CSV export (*.csv)|*.csv|All files (*.*)|*.*";
            this.CsvOpenFileDialog.Title = "Import a Leica CSV export";
            // 
            // LaserMeasurePage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ImportButton);
            this.Controls.Add(this.ResetButton);
            this.Controls.Add(this.MeasureButton);
            this.Controls.Add(this.StatusLabel);
            this.Controls.Add(this.OffsetsGroupBox);
            this.Controls.Add(this.DiagramPictureBox);
            this.Controls.Add(this.StyleLabel);
            this.Controls.Add(this.StyleCaptionLabel);
            this.Controls.Add(this.RoomLabel);
            this.Controls.Add(this.RoomCaptionLabel);
            this.Controls.Add(this.DoorNumberLabel);
            this.Controls.Add(this.DoorCaptionLabel);
            this.Controls.Add(this.CustomerNameLabel);
            this.Controls.Add(this.CustomerCaptionLabel);
            this.Controls.Add(this.headerControl1);
            this.Name = "LaserMeasurePage";
            this.Size = new System.Drawing.Size(1280, 748);
            ((System.ComponentModel.ISupportInitialize)(this.DiagramPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        private HeaderControl headerControl1;
        private System.Windows.Forms.Label CustomerCaptionLabel;
        private System.Windows.Forms.Label CustomerNameLabel;
        private System.Windows.Forms.Label DoorCaptionLabel;
        private System.Windows.Forms.Label DoorNumberLabel;
        private System.Windows.Forms.Label RoomCaptionLabel;
        private System.Windows.Forms.Label RoomLabel;
        private System.Windows.Forms.Label StyleCaptionLabel;
        private System.Windows.Forms.Label StyleLabel;
        private System.Windows.Forms.PictureBox DiagramPictureBox;
        private System.Windows.Forms.GroupBox OffsetsGroupBox;
        private System.Windows.Forms.Label StatusLabel;
        private System.Windows.Forms.Button MeasureButton;
        private System.Windows.Forms.Button ResetButton;
        private System.Windows.Forms.Button ImportButton;
        private System.Windows.Forms.OpenFileDialog CsvOpenFileDialog;
    }
}
