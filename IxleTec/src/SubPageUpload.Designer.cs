namespace IxleTec
{
    partial class SubPageUpload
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
            this.TransferTabControl = new System.Windows.Forms.TabControl();
            this.JambscanOpenTab = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.DoorGrid = new SourceGrid.Grid();
            this.UploadGrid = new SourceGrid.Grid();
            this.OneCutUploadTab = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.OnecutDoorGrid = new SourceGrid.Grid();
            this.OnecutUploadGrid = new SourceGrid.Grid();
            this.UploadButton = new System.Windows.Forms.Button();
            this.UploadBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.headerControl1 = new IxleTec.HeaderControl();
            this.TransferTabControl.SuspendLayout();
            this.JambscanOpenTab.SuspendLayout();
            this.OneCutUploadTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // TransferTabControl
            // 
            this.TransferTabControl.Controls.Add(this.JambscanOpenTab);
            this.TransferTabControl.Controls.Add(this.OneCutUploadTab);
            this.TransferTabControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TransferTabControl.Location = new System.Drawing.Point(19, 161);
            this.TransferTabControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TransferTabControl.Name = "TransferTabControl";
            this.TransferTabControl.SelectedIndex = 0;
            this.TransferTabControl.Size = new System.Drawing.Size(1019, 508);
            this.TransferTabControl.TabIndex = 57;
            // 
            // JambscanOpenTab
            // 
            this.JambscanOpenTab.BackgroundImage = global::IxleTec.Properties.Resources.bg;
            this.JambscanOpenTab.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.JambscanOpenTab.Controls.Add(this.label3);
            this.JambscanOpenTab.Controls.Add(this.label1);
            this.JambscanOpenTab.Controls.Add(this.DoorGrid);
            this.JambscanOpenTab.Controls.Add(this.UploadGrid);
            this.JambscanOpenTab.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.JambscanOpenTab.Location = new System.Drawing.Point(4, 25);
            this.JambscanOpenTab.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.JambscanOpenTab.Name = "JambscanOpenTab";
            this.JambscanOpenTab.Size = new System.Drawing.Size(1011, 479);
            this.JambscanOpenTab.TabIndex = 2;
            this.JambscanOpenTab.Text = "Upload to USB";
            this.JambscanOpenTab.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(601, 2);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 24);
            this.label3.TabIndex = 6;
            this.label3.Text = "Openings";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 24);
            this.label1.TabIndex = 5;
            this.label1.Text = "Job";
            // 
            // DoorGrid
            // 
            this.DoorGrid.BackColor = System.Drawing.Color.White;
            this.DoorGrid.EnableSort = true;
            this.DoorGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DoorGrid.Location = new System.Drawing.Point(605, 29);
            this.DoorGrid.Name = "DoorGrid";
            this.DoorGrid.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.DoorGrid.SelectionMode = SourceGrid.GridSelectionMode.Cell;
            this.DoorGrid.Size = new System.Drawing.Size(378, 445);
            this.DoorGrid.TabIndex = 4;
            this.DoorGrid.TabStop = true;
            this.DoorGrid.ToolTipText = "";
            // 
            // UploadGrid
            // 
            this.UploadGrid.BackColor = System.Drawing.Color.White;
            this.UploadGrid.EnableSort = true;
            this.UploadGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UploadGrid.Location = new System.Drawing.Point(6, 29);
            this.UploadGrid.Name = "UploadGrid";
            this.UploadGrid.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.UploadGrid.SelectionMode = SourceGrid.GridSelectionMode.Cell;
            this.UploadGrid.Size = new System.Drawing.Size(565, 443);
            this.UploadGrid.TabIndex = 3;
            this.UploadGrid.TabStop = true;
            this.UploadGrid.ToolTipText = "";
            // 
            // OneCutUploadTab
            // 
            this.OneCutUploadTab.BackgroundImage = global::IxleTec.Properties.Resources.bg;
            this.OneCutUploadTab.Controls.Add(this.label4);
            this.OneCutUploadTab.Controls.Add(this.label5);
            this.OneCutUploadTab.Controls.Add(this.OnecutDoorGrid);
            this.OneCutUploadTab.Controls.Add(this.OnecutUploadGrid);
            this.OneCutUploadTab.Location = new System.Drawing.Point(4, 25);
            this.OneCutUploadTab.Name = "OneCutUploadTab";
            this.OneCutUploadTab.Padding = new System.Windows.Forms.Padding(3);
            this.OneCutUploadTab.Size = new System.Drawing.Size(1011, 479);
            this.OneCutUploadTab.TabIndex = 3;
            this.OneCutUploadTab.Text = "Upload To MitaFen Online";
            this.OneCutUploadTab.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(613, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 24);
            this.label4.TabIndex = 10;
            this.label4.Text = "Openings";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(4, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 24);
            this.label5.TabIndex = 9;
            this.label5.Text = "Job";
            // 
            // OnecutDoorGrid
            // 
            this.OnecutDoorGrid.BackColor = System.Drawing.Color.White;
            this.OnecutDoorGrid.EnableSort = true;
            this.OnecutDoorGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OnecutDoorGrid.Location = new System.Drawing.Point(617, 36);
            this.OnecutDoorGrid.Name = "OnecutDoorGrid";
            this.OnecutDoorGrid.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.OnecutDoorGrid.SelectionMode = SourceGrid.GridSelectionMode.Cell;
            this.OnecutDoorGrid.Size = new System.Drawing.Size(380, 440);
            this.OnecutDoorGrid.TabIndex = 8;
            this.OnecutDoorGrid.TabStop = true;
            this.OnecutDoorGrid.ToolTipText = "";
            // 
            // OnecutUploadGrid
            // 
            this.OnecutUploadGrid.BackColor = System.Drawing.Color.White;
            this.OnecutUploadGrid.EnableSort = true;
            this.OnecutUploadGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OnecutUploadGrid.Location = new System.Drawing.Point(4, 33);
            this.OnecutUploadGrid.Name = "OnecutUploadGrid";
            this.OnecutUploadGrid.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.OnecutUploadGrid.SelectionMode = SourceGrid.GridSelectionMode.Cell;
            this.OnecutUploadGrid.Size = new System.Drawing.Size(570, 443);
            this.OnecutUploadGrid.TabIndex = 7;
            this.OnecutUploadGrid.TabStop = true;
            this.OnecutUploadGrid.ToolTipText = "";
            // 
            // UploadButton
            // 
            this.UploadButton.BackColor = System.Drawing.Color.Transparent;
            this.UploadButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.UploadButton.FlatAppearance.BorderSize = 0;
            this.UploadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UploadButton.Image = global::IxleTec.Properties.Resources.uploadorder;
            this.UploadButton.Location = new System.Drawing.Point(1070, 409);
            this.UploadButton.Name = "UploadButton";
            this.UploadButton.Size = new System.Drawing.Size(158, 51);
            this.UploadButton.TabIndex = 58;
            this.UploadButton.UseVisualStyleBackColor = false;
            this.UploadButton.Click += new System.EventHandler(this.UploadButton_Click);
            this.UploadButton.MouseEnter += new System.EventHandler(this.UploadButton_MouseEnter);
            this.UploadButton.MouseLeave += new System.EventHandler(this.UploadButton_MouseLeave);
            // 
            // UploadBackgroundWorker
            // 
            this.UploadBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.UploadBackgroundWorker_DoWork);
            // 
            // headerControl1
            // 
            this.headerControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.headerControl1.Location = new System.Drawing.Point(3, 0);
            this.headerControl1.Name = "headerControl1";
            this.headerControl1.Size = new System.Drawing.Size(1298, 96);
            this.headerControl1.TabIndex = 97;
            // 
            // SubPageUpload
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.headerControl1);
            this.Controls.Add(this.UploadButton);
            this.Controls.Add(this.TransferTabControl);
            this.MaximumSize = new System.Drawing.Size(1280, 748);
            this.MinimumSize = new System.Drawing.Size(1280, 748);
            this.Name = "SubPageUpload";
            this.Size = new System.Drawing.Size(1280, 748);
            this.Load += new System.EventHandler(this.SubPageUpload_Load);
            this.TransferTabControl.ResumeLayout(false);
            this.JambscanOpenTab.ResumeLayout(false);
            this.JambscanOpenTab.PerformLayout();
            this.OneCutUploadTab.ResumeLayout(false);
            this.OneCutUploadTab.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabPage JambscanOpenTab;
        private SourceGrid.Grid UploadGrid;
        private System.Windows.Forms.TabControl TransferTabControl;
        private System.Windows.Forms.Button UploadButton;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private SourceGrid.Grid DoorGrid;
        private System.Windows.Forms.TabPage OneCutUploadTab;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private SourceGrid.Grid OnecutDoorGrid;
        private SourceGrid.Grid OnecutUploadGrid;
        private System.ComponentModel.BackgroundWorker UploadBackgroundWorker;
        private HeaderControl headerControl1;
    }
}
