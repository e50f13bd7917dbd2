namespace IxleTec.UserControls
{
    partial class OrderLineItemContainer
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
            this.LinesPanel = new System.Windows.Forms.Panel();
            this.PriceHoverLabel = new System.Windows.Forms.Label();
            this.DoorDefaultsButton = new System.Windows.Forms.Button();
            this.UploadButton = new System.Windows.Forms.Button();
            this.PrintButton = new System.Windows.Forms.Button();
            this.JobLabel = new System.Windows.Forms.Label();
            this.StatusLabel = new System.Windows.Forms.Label();
            this.DoorTotalLabel = new System.Windows.Forms.Label();
            this.HardwareTotalLabel = new System.Windows.Forms.Label();
            this.InstallTotalLabel = new System.Windows.Forms.Label();
            this.JobTotalLabel = new System.Windows.Forms.Label();
            this.NumberColumnLabel = new System.Windows.Forms.Label();
            this.RoomColumnLabel = new System.Windows.Forms.Label();
            this.FamilyColumnLabel = new System.Windows.Forms.Label();
            this.StyleColumnLabel = new System.Windows.Forms.Label();
            this.SystemColumnLabel = new System.Windows.Forms.Label();
            this.CoreColumnLabel = new System.Windows.Forms.Label();
            this.PaintColumnLabel = new System.Windows.Forms.Label();
            this.HingesColumnLabel = new System.Windows.Forms.Label();
            this.PriceColumnLabel = new System.Windows.Forms.Label();
            this.MeasureColumnLabel = new System.Windows.Forms.Label();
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
            // JobLabel
            // 
            this.JobLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.JobLabel.Location = new System.Drawing.Point(12, 104);
            this.JobLabel.Name = "JobLabel";
            this.JobLabel.Size = new System.Drawing.Size(620, 24);
            this.JobLabel.TabIndex = 1;
            // 
            // StatusLabel
            // 
            this.StatusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StatusLabel.Location = new System.Drawing.Point(650, 104);
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(300, 24);
            this.StatusLabel.TabIndex = 2;
            // 
            // DoorTotalLabel
            // 
            this.DoorTotalLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DoorTotalLabel.Location = new System.Drawing.Point(12, 684);
            this.DoorTotalLabel.Name = "DoorTotalLabel";
            this.DoorTotalLabel.Size = new System.Drawing.Size(190, 24);
            this.DoorTotalLabel.TabIndex = 3;
            // 
            // HardwareTotalLabel
            // 
            this.HardwareTotalLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HardwareTotalLabel.Location = new System.Drawing.Point(205, 684);
            this.HardwareTotalLabel.Name = "HardwareTotalLabel";
            this.HardwareTotalLabel.Size = new System.Drawing.Size(200, 24);
            this.HardwareTotalLabel.TabIndex = 4;
            // 
            // InstallTotalLabel
            // 
            this.InstallTotalLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.InstallTotalLabel.Location = new System.Drawing.Point(408, 684);
            this.InstallTotalLabel.Name = "InstallTotalLabel";
            this.InstallTotalLabel.Size = new System.Drawing.Size(190, 24);
            this.InstallTotalLabel.TabIndex = 5;
            // 
            // JobTotalLabel
            // 
            this.JobTotalLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.JobTotalLabel.Location = new System.Drawing.Point(601, 684);
            this.JobTotalLabel.Name = "JobTotalLabel";
            this.JobTotalLabel.Size = new System.Drawing.Size(220, 24);
            this.JobTotalLabel.TabIndex = 6;
            // 
            // NumberColumnLabel
            // 
            this.NumberColumnLabel.AutoSize = true;
            this.NumberColumnLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NumberColumnLabel.Location = new System.Drawing.Point(20, 128);
            this.NumberColumnLabel.Name = "NumberColumnLabel";
            this.NumberColumnLabel.Size = new System.Drawing.Size(110, 18);
            this.NumberColumnLabel.TabIndex = 7;
            this.NumberColumnLabel.Text = "#";
            // 
            // RoomColumnLabel
            // 
            this.RoomColumnLabel.AutoSize = true;
            this.RoomColumnLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RoomColumnLabel.Location = new System.Drawing.Point(102, 128);
            this.RoomColumnLabel.Name = "RoomColumnLabel";
            this.RoomColumnLabel.Size = new System.Drawing.Size(110, 18);
            this.RoomColumnLabel.TabIndex = 8;
            this.RoomColumnLabel.Text = "Room";
            // 
            // FamilyColumnLabel
            // 
            this.FamilyColumnLabel.AutoSize = true;
            this.FamilyColumnLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FamilyColumnLabel.Location = new System.Drawing.Point(212, 128);
            this.FamilyColumnLabel.Name = "FamilyColumnLabel";
            this.FamilyColumnLabel.Size = new System.Drawing.Size(110, 18);
            this.FamilyColumnLabel.TabIndex = 9;
            this.FamilyColumnLabel.Text = "Family";
            // 
            // StyleColumnLabel
            // 
            this.StyleColumnLabel.AutoSize = true;
            this.StyleColumnLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StyleColumnLabel.Location = new System.Drawing.Point(337, 128);
            this.StyleColumnLabel.Name = "StyleColumnLabel";
            this.StyleColumnLabel.Size = new System.Drawing.Size(110, 18);
            this.StyleColumnLabel.TabIndex = 10;
            this.StyleColumnLabel.Text = "Style";
            // 
            // SystemColumnLabel
            // 
            this.SystemColumnLabel.AutoSize = true;
            this.SystemColumnLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SystemColumnLabel.Location = new System.Drawing.Point(462, 128);
            this.SystemColumnLabel.Name = "SystemColumnLabel";
            this.SystemColumnLabel.Size = new System.Drawing.Size(110, 18);
            this.SystemColumnLabel.TabIndex = 11;
            this.SystemColumnLabel.Text = "System";
            // 
            // CoreColumnLabel
            // 
            this.CoreColumnLabel.AutoSize = true;
            this.CoreColumnLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CoreColumnLabel.Location = new System.Drawing.Point(587, 128);
            this.CoreColumnLabel.Name = "CoreColumnLabel";
            this.CoreColumnLabel.Size = new System.Drawing.Size(110, 18);
            this.CoreColumnLabel.TabIndex = 12;
            this.CoreColumnLabel.Text = "Core";
            // 
            // PaintColumnLabel
            // 
            this.PaintColumnLabel.AutoSize = true;
            this.PaintColumnLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PaintColumnLabel.Location = new System.Drawing.Point(712, 128);
            this.PaintColumnLabel.Name = "PaintColumnLabel";
            this.PaintColumnLabel.Size = new System.Drawing.Size(110, 18);
            this.PaintColumnLabel.TabIndex = 13;
            this.PaintColumnLabel.Text = "Paint";
            // 
            // HingesColumnLabel
            // 
            this.HingesColumnLabel.AutoSize = true;
            this.HingesColumnLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HingesColumnLabel.Location = new System.Drawing.Point(837, 128);
            this.HingesColumnLabel.Name = "HingesColumnLabel";
            this.HingesColumnLabel.Size = new System.Drawing.Size(110, 18);
            this.HingesColumnLabel.TabIndex = 14;
            this.HingesColumnLabel.Text = "Hinges";
            // 
            // PriceColumnLabel
            // 
            this.PriceColumnLabel.AutoSize = true;
            this.PriceColumnLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PriceColumnLabel.Location = new System.Drawing.Point(962, 128);
            this.PriceColumnLabel.Name = "PriceColumnLabel";
            this.PriceColumnLabel.Size = new System.Drawing.Size(110, 18);
            this.PriceColumnLabel.TabIndex = 15;
            this.PriceColumnLabel.Text = "Price";
            // 
            // MeasureColumnLabel
            // 
            this.MeasureColumnLabel.AutoSize = true;
            this.MeasureColumnLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MeasureColumnLabel.Location = new System.Drawing.Point(1095, 128);
            this.MeasureColumnLabel.Name = "MeasureColumnLabel";
            this.MeasureColumnLabel.Size = new System.Drawing.Size(110, 18);
            this.MeasureColumnLabel.TabIndex = 16;
            this.MeasureColumnLabel.Text = "Measure";
            // 
            // LinesPanel
            // 
            this.LinesPanel.AutoScroll = true;
            this.LinesPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LinesPanel.Location = new System.Drawing.Point(12, 150);
            this.LinesPanel.Name = "LinesPanel";
            this.LinesPanel.Size = new System.Drawing.Size(1222, 522);
            this.LinesPanel.TabIndex = 17;
            // 
            // PriceHoverLabel
            // 
            this.PriceHoverLabel.AutoSize = true;
            this.PriceHoverLabel.BackColor = System.Drawing.Color.LightYellow;
            this.PriceHoverLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PriceHoverLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PriceHoverLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PriceHoverLabel.Location = new System.Drawing.Point(1000, 300);
            this.PriceHoverLabel.Name = "PriceHoverLabel";
            this.PriceHoverLabel.Padding = new System.Windows.Forms.Padding(6);
            this.PriceHoverLabel.Size = new System.Drawing.Size(160, 180);
            this.PriceHoverLabel.TabIndex = 18;
            this.PriceHoverLabel.Visible = false;
            this.PriceHoverLabel.Click += new System.EventHandler(this.PriceHoverLabel_Click);
            // 
            // DoorDefaultsButton
            // 
            this.DoorDefaultsButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DoorDefaultsButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.DoorDefaultsButton.Location = new System.Drawing.Point(880, 678);
            this.DoorDefaultsButton.Name = "DoorDefaultsButton";
            this.DoorDefaultsButton.Size = new System.Drawing.Size(170, 40);
            this.DoorDefaultsButton.TabIndex = 19;
            this.DoorDefaultsButton.Text = "Door Defaults";
            this.DoorDefaultsButton.UseVisualStyleBackColor = true;
            this.DoorDefaultsButton.Click += new System.EventHandler(this.DoorDefaultsButton_Click);
            // 
            // PrintButton
            // 
            this.PrintButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PrintButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.PrintButton.Location = new System.Drawing.Point(1064, 632);
            this.PrintButton.Name = "PrintButton";
            this.PrintButton.Size = new System.Drawing.Size(170, 40);
            this.PrintButton.TabIndex = 21;
            this.PrintButton.Text = "Print Quote";
            this.PrintButton.UseVisualStyleBackColor = true;
            this.PrintButton.Click += new System.EventHandler(this.PrintButton_Click);
            // 
            // UploadButton
            // 
            this.UploadButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.UploadButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.UploadButton.Location = new System.Drawing.Point(1064, 678);
            this.UploadButton.Name = "UploadButton";
            this.UploadButton.Size = new System.Drawing.Size(170, 40);
            this.UploadButton.TabIndex = 20;
            this.UploadButton.Text = "Upload";
            this.UploadButton.UseVisualStyleBackColor = true;
            this.UploadButton.Click += new System.EventHandler(this.UploadButton_Click);
            // 
            // OrderLineItemContainer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.PriceHoverLabel);
            this.Controls.Add(this.PrintButton);
            this.Controls.Add(this.UploadButton);
            this.Controls.Add(this.DoorDefaultsButton);
            this.Controls.Add(this.LinesPanel);
            this.Controls.Add(this.JobLabel);
            this.Controls.Add(this.StatusLabel);
            this.Controls.Add(this.DoorTotalLabel);
            this.Controls.Add(this.HardwareTotalLabel);
            this.Controls.Add(this.InstallTotalLabel);
            this.Controls.Add(this.JobTotalLabel);
            this.Controls.Add(this.NumberColumnLabel);
            this.Controls.Add(this.RoomColumnLabel);
            this.Controls.Add(this.FamilyColumnLabel);
            this.Controls.Add(this.StyleColumnLabel);
            this.Controls.Add(this.SystemColumnLabel);
            this.Controls.Add(this.CoreColumnLabel);
            this.Controls.Add(this.PaintColumnLabel);
            this.Controls.Add(this.HingesColumnLabel);
            this.Controls.Add(this.PriceColumnLabel);
            this.Controls.Add(this.MeasureColumnLabel);
            this.Controls.Add(this.headerControl1);
            this.Name = "OrderLineItemContainer";
            this.Size = new System.Drawing.Size(1300, 730);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private HeaderControl headerControl1;
        private System.Windows.Forms.Panel LinesPanel;
        private System.Windows.Forms.Label PriceHoverLabel;
        private System.Windows.Forms.Button DoorDefaultsButton;
        private System.Windows.Forms.Button UploadButton;
        private System.Windows.Forms.Button PrintButton;
        private System.Windows.Forms.Label JobLabel;
        private System.Windows.Forms.Label StatusLabel;
        private System.Windows.Forms.Label DoorTotalLabel;
        private System.Windows.Forms.Label HardwareTotalLabel;
        private System.Windows.Forms.Label InstallTotalLabel;
        private System.Windows.Forms.Label JobTotalLabel;
        private System.Windows.Forms.Label NumberColumnLabel;
        private System.Windows.Forms.Label RoomColumnLabel;
        private System.Windows.Forms.Label FamilyColumnLabel;
        private System.Windows.Forms.Label StyleColumnLabel;
        private System.Windows.Forms.Label SystemColumnLabel;
        private System.Windows.Forms.Label CoreColumnLabel;
        private System.Windows.Forms.Label PaintColumnLabel;
        private System.Windows.Forms.Label HingesColumnLabel;
        private System.Windows.Forms.Label PriceColumnLabel;
        private System.Windows.Forms.Label MeasureColumnLabel;
    }
}
