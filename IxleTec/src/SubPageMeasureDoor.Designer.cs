namespace IxleTec
{
    partial class SubPageMeasureDoor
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
            this.CustomerLabel = new System.Windows.Forms.Label();
            this.DoorNumberLabel = new System.Windows.Forms.Label();
            this.RoomLabel = new System.Windows.Forms.Label();
            this.StyleLabel = new System.Windows.Forms.Label();
            this.PointLabel = new System.Windows.Forms.Label();
            this.InstructionLabel = new System.Windows.Forms.Label();
            this.DoorPanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // headerControl1
            // 
            this.headerControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.headerControl1.Location = new System.Drawing.Point(0, 0);
            this.headerControl1.Name = "headerControl1";
            this.headerControl1.Size = new System.Drawing.Size(1298, 96);
            this.headerControl1.TabIndex = 0;
            // 
            // CustomerLabel
            // 
            this.CustomerLabel.AutoSize = true;
            this.CustomerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold);
            this.CustomerLabel.Location = new System.Drawing.Point(40, 120);
            this.CustomerLabel.Name = "CustomerLabel";
            this.CustomerLabel.TabIndex = 1;
            // 
            // DoorNumberLabel
            // 
            this.DoorNumberLabel.AutoSize = true;
            this.DoorNumberLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.DoorNumberLabel.Location = new System.Drawing.Point(40, 160);
            this.DoorNumberLabel.Name = "DoorNumberLabel";
            this.DoorNumberLabel.TabIndex = 2;
            // 
            // RoomLabel
            // 
            this.RoomLabel.AutoSize = true;
            this.RoomLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.RoomLabel.Location = new System.Drawing.Point(40, 195);
            this.RoomLabel.Name = "RoomLabel";
            this.RoomLabel.TabIndex = 3;
            // 
            // StyleLabel
            // 
            this.StyleLabel.AutoSize = true;
            this.StyleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.StyleLabel.Location = new System.Drawing.Point(40, 230);
            this.StyleLabel.Name = "StyleLabel";
            this.StyleLabel.TabIndex = 4;
            // 
            // PointLabel
            // 
            this.PointLabel.AutoSize = true;
            this.PointLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.PointLabel.ForeColor = System.Drawing.Color.DarkGreen;
            this.PointLabel.Location = new System.Drawing.Point(40, 320);
            this.PointLabel.Name = "PointLabel";
            this.PointLabel.TabIndex = 5;
            // 
            // InstructionLabel
            // 
            this.InstructionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.InstructionLabel.Location = new System.Drawing.Point(40, 380);
            this.InstructionLabel.Name = "InstructionLabel";
            this.InstructionLabel.Size = new System.Drawing.Size(520, 90);
            this.InstructionLabel.TabIndex = 6;
            // 
            // DoorPanel
            // 
            this.DoorPanel.Location = new System.Drawing.Point(700, 120);
            this.DoorPanel.Name = "DoorPanel";
            this.DoorPanel.Size = new System.Drawing.Size(420, 600);
            this.DoorPanel.TabIndex = 7;
            this.DoorPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.DoorPanel_Paint);
            // 
            // SubPageMeasureDoor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.DoorPanel);
            this.Controls.Add(this.InstructionLabel);
            this.Controls.Add(this.PointLabel);
            this.Controls.Add(this.StyleLabel);
            this.Controls.Add(this.RoomLabel);
            this.Controls.Add(this.DoorNumberLabel);
            this.Controls.Add(this.CustomerLabel);
            this.Controls.Add(this.headerControl1);
            this.Name = "SubPageMeasureDoor";
            this.Size = new System.Drawing.Size(1280, 748);
            this.Load += new System.EventHandler(this.SubPageMeasureDoor_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private HeaderControl headerControl1;
        private System.Windows.Forms.Label CustomerLabel;
        private System.Windows.Forms.Label DoorNumberLabel;
        private System.Windows.Forms.Label RoomLabel;
        private System.Windows.Forms.Label StyleLabel;
        private System.Windows.Forms.Label PointLabel;
        private System.Windows.Forms.Label InstructionLabel;
        private System.Windows.Forms.Panel DoorPanel;
    }
}
