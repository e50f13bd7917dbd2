namespace IxleTec.UserControls
{
    partial class SpecifySingleSwingPage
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
            this.DoorNumLabel = new System.Windows.Forms.Label();
            this.DoorNumberLabel = new System.Windows.Forms.Label();
            this.CustomerLabel = new System.Windows.Forms.Label();
            this.CustomerValueLabel = new System.Windows.Forms.Label();
            this.SystemLabel = new System.Windows.Forms.Label();
            this.DoorSystemValueLabel = new System.Windows.Forms.Label();
            this.StyleCaptionLabel = new System.Windows.Forms.Label();
            this.StyleLabel = new System.Windows.Forms.Label();
            this.LocationLabel = new System.Windows.Forms.Label();
            this.RoomComboBox = new System.Windows.Forms.ComboBox();
            this.NotesLabel = new System.Windows.Forms.Label();
            this.NotesTextBox = new System.Windows.Forms.TextBox();
            this.NotesButton = new System.Windows.Forms.Button();
            this.SingleSwingOptionsPanel = new System.Windows.Forms.Panel();
            this.SwingLabel = new System.Windows.Forms.Label();
            this.SwingComboBox = new System.Windows.Forms.ComboBox();
            this.BoreLabel = new System.Windows.Forms.Label();
            this.BoreComboBox = new System.Windows.Forms.ComboBox();
            this.HandleBacksetLabel = new System.Windows.Forms.Label();
            this.HandleBacksetComboBox = new System.Windows.Forms.ComboBox();
            this.HingeBacksetLabel = new System.Windows.Forms.Label();
            this.HingeBacksetComboBox = new System.Windows.Forms.ComboBox();
            this.HingeQuantityLabel = new System.Windows.Forms.Label();
            this.HingeQuantityComboBox = new System.Windows.Forms.ComboBox();
            this.HingeSizeLabel = new System.Windows.Forms.Label();
            this.HingeSizeComboBox = new System.Windows.Forms.ComboBox();
            this.HingeRadiusLabel = new System.Windows.Forms.Label();
            this.HingeRadiusComboBox = new System.Windows.Forms.ComboBox();
            this.ThicknessLabel = new System.Windows.Forms.Label();
            this.ThicknessComboBox = new System.Windows.Forms.ComboBox();
            this.RevealLabel = new System.Windows.Forms.Label();
            this.RevealComboBox = new System.Windows.Forms.ComboBox();
            this.FloorRevealLabel = new System.Windows.Forms.Label();
            this.FloorRevealComboBox = new System.Windows.Forms.ComboBox();
            this.MirrorSideLabel = new System.Windows.Forms.Label();
            this.MirrorSideComboBox = new System.Windows.Forms.ComboBox();
            this.DoorPreviewPictureBox = new System.Windows.Forms.PictureBox();
            this.BackButton = new System.Windows.Forms.Button();
            this.NextDoorButton = new System.Windows.Forms.Button();
            this.FinishedButton = new System.Windows.Forms.Button();
            this.SingleSwingOptionsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DoorPreviewPictureBox)).BeginInit();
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
            // DoorNumLabel
            // 
            this.DoorNumLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.DoorNumLabel.Location = new System.Drawing.Point(20, 115);
            this.DoorNumLabel.Name = "DoorNumLabel";
            this.DoorNumLabel.Size = new System.Drawing.Size(105, 24);
            this.DoorNumLabel.Text = "Door:";
            // 
            // DoorNumberLabel
            // 
            this.DoorNumberLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoorNumberLabel.Location = new System.Drawing.Point(130, 115);
            this.DoorNumberLabel.Name = "DoorNumberLabel";
            this.DoorNumberLabel.Size = new System.Drawing.Size(180, 24);
            this.DoorNumberLabel.Text = "";
            // 
            // CustomerLabel
            // 
            this.CustomerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.CustomerLabel.Location = new System.Drawing.Point(20, 145);
            this.CustomerLabel.Name = "CustomerLabel";
            this.CustomerLabel.Size = new System.Drawing.Size(105, 24);
            this.CustomerLabel.Text = "Customer:";
            // 
            // CustomerValueLabel
            // 
            this.CustomerValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.CustomerValueLabel.Location = new System.Drawing.Point(130, 145);
            this.CustomerValueLabel.Name = "CustomerValueLabel";
            this.CustomerValueLabel.Size = new System.Drawing.Size(180, 24);
            this.CustomerValueLabel.Text = "";
            // 
            // SystemLabel
            // 
            this.SystemLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.SystemLabel.Location = new System.Drawing.Point(20, 175);
            this.SystemLabel.Name = "SystemLabel";
            this.SystemLabel.Size = new System.Drawing.Size(105, 24);
            this.SystemLabel.Text = "System:";
            // 
            // DoorSystemValueLabel
            // 
            this.DoorSystemValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoorSystemValueLabel.Location = new System.Drawing.Point(130, 175);
            this.DoorSystemValueLabel.Name = "DoorSystemValueLabel";
            this.DoorSystemValueLabel.Size = new System.Drawing.Size(180, 24);
            this.DoorSystemValueLabel.Text = "";
            // 
            // StyleCaptionLabel
            // 
            this.StyleCaptionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.StyleCaptionLabel.Location = new System.Drawing.Point(20, 205);
            this.StyleCaptionLabel.Name = "StyleCaptionLabel";
            this.StyleCaptionLabel.Size = new System.Drawing.Size(105, 24);
            this.StyleCaptionLabel.Text = "Style:";
            // 
            // StyleLabel
            // 
            this.StyleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.StyleLabel.Location = new System.Drawing.Point(130, 205);
            this.StyleLabel.Name = "StyleLabel";
            this.StyleLabel.Size = new System.Drawing.Size(180, 24);
            this.StyleLabel.Text = "";
            // 
            // LocationLabel
            // 
            this.LocationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.LocationLabel.Location = new System.Drawing.Point(20, 238);
            this.LocationLabel.Name = "LocationLabel";
            this.LocationLabel.Size = new System.Drawing.Size(105, 24);
            this.LocationLabel.Text = "Location:";
            // 
            // RoomComboBox
            // 
            this.RoomComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.RoomComboBox.FormattingEnabled = true;
            this.RoomComboBox.Location = new System.Drawing.Point(130, 235);
            this.RoomComboBox.Name = "RoomComboBox";
            this.RoomComboBox.Size = new System.Drawing.Size(180, 26);
            this.RoomComboBox.TabIndex = 1;
            this.RoomComboBox.SelectedIndexChanged += new System.EventHandler(this.RoomComboBox_SelectedIndexChanged);
            // 
            // NotesLabel
            // 
            this.NotesLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.NotesLabel.Location = new System.Drawing.Point(20, 280);
            this.NotesLabel.Name = "NotesLabel";
            this.NotesLabel.Size = new System.Drawing.Size(180, 24);
            this.NotesLabel.Text = "Install Notes:";
            // 
            // NotesTextBox
            // 
            this.NotesTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.NotesTextBox.Location = new System.Drawing.Point(20, 305);
            this.NotesTextBox.Multiline = true;
            this.NotesTextBox.Name = "NotesTextBox";
            this.NotesTextBox.Size = new System.Drawing.Size(290, 150);
            this.NotesTextBox.TabIndex = 2;
            this.NotesTextBox.Leave += new System.EventHandler(this.NotesTextBox_Leave);
            // 
            // NotesButton
            // 
            this.NotesButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NotesButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.NotesButton.Location = new System.Drawing.Point(20, 470);
            this.NotesButton.Name = "NotesButton";
            this.NotesButton.Size = new System.Drawing.Size(140, 45);
            this.NotesButton.TabIndex = 3;
            this.NotesButton.Text = "Notes";
            this.NotesButton.UseVisualStyleBackColor = true;
            this.NotesButton.Click += new System.EventHandler(this.NotesButton_Click);
            // 
            // SingleSwingOptionsPanel
            // 
            this.SingleSwingOptionsPanel.Controls.Add(this.SwingLabel);
            this.SingleSwingOptionsPanel.Controls.Add(this.SwingComboBox);
            this.SingleSwingOptionsPanel.Controls.Add(this.BoreLabel);
            this.SingleSwingOptionsPanel.Controls.Add(this.BoreComboBox);
            this.SingleSwingOptionsPanel.Controls.Add(this.HandleBacksetLabel);
            this.SingleSwingOptionsPanel.Controls.Add(this.HandleBacksetComboBox);
            this.SingleSwingOptionsPanel.Controls.Add(this.HingeBacksetLabel);
            this.SingleSwingOptionsPanel.Controls.Add(this.HingeBacksetComboBox);
            this.SingleSwingOptionsPanel.Controls.Add(this.HingeQuantityLabel);
            this.SingleSwingOptionsPanel.Controls.Add(this.HingeQuantityComboBox);
            this.SingleSwingOptionsPanel.Controls.Add(this.HingeSizeLabel);
            this.SingleSwingOptionsPanel.Controls.Add(this.HingeSizeComboBox);
            this.SingleSwingOptionsPanel.Controls.Add(this.HingeRadiusLabel);
            this.SingleSwingOptionsPanel.Controls.Add(this.HingeRadiusComboBox);
            this.SingleSwingOptionsPanel.Controls.Add(this.ThicknessLabel);
            this.SingleSwingOptionsPanel.Controls.Add(this.ThicknessComboBox);
            this.SingleSwingOptionsPanel.Controls.Add(this.RevealLabel);
            this.SingleSwingOptionsPanel.Controls.Add(this.RevealComboBox);
            this.SingleSwingOptionsPanel.Controls.Add(this.FloorRevealLabel);
            this.SingleSwingOptionsPanel.Controls.Add(this.FloorRevealComboBox);
            this.SingleSwingOptionsPanel.Controls.Add(this.MirrorSideLabel);
            this.SingleSwingOptionsPanel.Controls.Add(this.MirrorSideComboBox);
            this.SingleSwingOptionsPanel.Location = new System.Drawing.Point(325, 170);
            this.SingleSwingOptionsPanel.Name = "SingleSwingOptionsPanel";
            this.SingleSwingOptionsPanel.Size = new System.Drawing.Size(395, 390);
            this.SingleSwingOptionsPanel.TabIndex = 4;
            // 
            // SwingLabel
            // 
            this.SwingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.SwingLabel.Location = new System.Drawing.Point(10, 15);
            this.SwingLabel.Name = "SwingLabel";
            this.SwingLabel.Size = new System.Drawing.Size(160, 24);
            this.SwingLabel.Text = "Swing:";
            // 
            // SwingComboBox
            // 
            this.SwingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SwingComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.SwingComboBox.FormattingEnabled = true;
            this.SwingComboBox.Location = new System.Drawing.Point(175, 12);
            this.SwingComboBox.Name = "SwingComboBox";
            this.SwingComboBox.Size = new System.Drawing.Size(205, 26);
            this.SwingComboBox.TabIndex = 0;
            this.SwingComboBox.SelectedIndexChanged += new System.EventHandler(this.SwingComboBox_SelectedIndexChanged);
            // 
            // BoreLabel
            // 
            this.BoreLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.BoreLabel.Location = new System.Drawing.Point(10, 47);
            this.BoreLabel.Name = "BoreLabel";
            this.BoreLabel.Size = new System.Drawing.Size(160, 24);
            this.BoreLabel.Text = "Lockset Bore:";
            // 
            // BoreComboBox
            // 
            this.BoreComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BoreComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.BoreComboBox.FormattingEnabled = true;
            this.BoreComboBox.Location = new System.Drawing.Point(175, 44);
            this.BoreComboBox.Name = "BoreComboBox";
            this.BoreComboBox.Size = new System.Drawing.Size(205, 26);
            this.BoreComboBox.TabIndex = 1;
            this.BoreComboBox.SelectedIndexChanged += new System.EventHandler(this.BoreComboBox_SelectedIndexChanged);
            // 
            // HandleBacksetLabel
            // 
            this.HandleBacksetLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.HandleBacksetLabel.Location = new System.Drawing.Point(10, 79);
            this.HandleBacksetLabel.Name = "HandleBacksetLabel";
            this.HandleBacksetLabel.Size = new System.Drawing.Size(160, 24);
            this.HandleBacksetLabel.Text = "Handle Backset:";
            // 
            // HandleBacksetComboBox
            // 
            this.HandleBacksetComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HandleBacksetComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.HandleBacksetComboBox.FormattingEnabled = true;
            this.HandleBacksetComboBox.Location = new System.Drawing.Point(175, 76);
            this.HandleBacksetComboBox.Name = "HandleBacksetComboBox";
            this.HandleBacksetComboBox.Size = new System.Drawing.Size(205, 26);
            this.HandleBacksetComboBox.TabIndex = 2;
            this.HandleBacksetComboBox.SelectedIndexChanged += new System.EventHandler(this.HandleBacksetComboBox_SelectedIndexChanged);
            // 
            // HingeBacksetLabel
            // 
            this.HingeBacksetLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.HingeBacksetLabel.Location = new System.Drawing.Point(10, 111);
            this.HingeBacksetLabel.Name = "HingeBacksetLabel";
            this.HingeBacksetLabel.Size = new System.Drawing.Size(160, 24);
            this.HingeBacksetLabel.Text = "Hinge Backset:";
            // 
            // HingeBacksetComboBox
            // 
            this.HingeBacksetComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HingeBacksetComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.HingeBacksetComboBox.FormattingEnabled = true;
            this.HingeBacksetComboBox.Location = new System.Drawing.Point(175, 108);
            this.HingeBacksetComboBox.Name = "HingeBacksetComboBox";
            this.HingeBacksetComboBox.Size = new System.Drawing.Size(205, 26);
            this.HingeBacksetComboBox.TabIndex = 3;
            this.HingeBacksetComboBox.SelectedIndexChanged += new System.EventHandler(this.HingeBacksetComboBox_SelectedIndexChanged);
            // 
            // HingeQuantityLabel
            // 
            this.HingeQuantityLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.HingeQuantityLabel.Location = new System.Drawing.Point(10, 143);
            this.HingeQuantityLabel.Name = "HingeQuantityLabel";
            this.HingeQuantityLabel.Size = new System.Drawing.Size(160, 24);
            this.HingeQuantityLabel.Text = "Hinges:";
            // 
            // HingeQuantityComboBox
            // 
            this.HingeQuantityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HingeQuantityComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.HingeQuantityComboBox.FormattingEnabled = true;
            this.HingeQuantityComboBox.Location = new System.Drawing.Point(175, 140);
            this.HingeQuantityComboBox.Name = "HingeQuantityComboBox";
            this.HingeQuantityComboBox.Size = new System.Drawing.Size(205, 26);
            this.HingeQuantityComboBox.TabIndex = 4;
            this.HingeQuantityComboBox.SelectedIndexChanged += new System.EventHandler(this.HingeQuantityComboBox_SelectedIndexChanged);
            // 
            // HingeSizeLabel
            // 
            this.HingeSizeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.HingeSizeLabel.Location = new System.Drawing.Point(10, 175);
            this.HingeSizeLabel.Name = "HingeSizeLabel";
            this.HingeSizeLabel.Size = new System.Drawing.Size(160, 24);
            this.HingeSizeLabel.Text = "Hinge Size:";
            // 
            // HingeSizeComboBox
            // 
            this.HingeSizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HingeSizeComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.HingeSizeComboBox.FormattingEnabled = true;
            this.HingeSizeComboBox.Location = new System.Drawing.Point(175, 172);
            this.HingeSizeComboBox.Name = "HingeSizeComboBox";
            this.HingeSizeComboBox.Size = new System.Drawing.Size(205, 26);
            this.HingeSizeComboBox.TabIndex = 5;
            this.HingeSizeComboBox.SelectedIndexChanged += new System.EventHandler(this.HingeSizeComboBox_SelectedIndexChanged);
            // 
            // HingeRadiusLabel
            // 
            this.HingeRadiusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.HingeRadiusLabel.Location = new System.Drawing.Point(10, 207);
            this.HingeRadiusLabel.Name = "HingeRadiusLabel";
            this.HingeRadiusLabel.Size = new System.Drawing.Size(160, 24);
            this.HingeRadiusLabel.Text = "Hinge Radius:";
            // 
            // HingeRadiusComboBox
            // 
            this.HingeRadiusComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HingeRadiusComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.HingeRadiusComboBox.FormattingEnabled = true;
            this.HingeRadiusComboBox.Location = new System.Drawing.Point(175, 204);
            this.HingeRadiusComboBox.Name = "HingeRadiusComboBox";
            this.HingeRadiusComboBox.Size = new System.Drawing.Size(205, 26);
            this.HingeRadiusComboBox.TabIndex = 6;
            this.HingeRadiusComboBox.SelectedIndexChanged += new System.EventHandler(this.HingeRadiusComboBox_SelectedIndexChanged);
            // 
            // ThicknessLabel
            // 
            this.ThicknessLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.ThicknessLabel.Location = new System.Drawing.Point(10, 239);
            this.ThicknessLabel.Name = "ThicknessLabel";
            this.ThicknessLabel.Size = new System.Drawing.Size(160, 24);
            this.ThicknessLabel.Text = "Thickness:";
            // 
            // ThicknessComboBox
            // 
            this.ThicknessComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ThicknessComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.ThicknessComboBox.FormattingEnabled = true;
            this.ThicknessComboBox.Location = new System.Drawing.Point(175, 236);
            this.ThicknessComboBox.Name = "ThicknessComboBox";
            this.ThicknessComboBox.Size = new System.Drawing.Size(205, 26);
            this.ThicknessComboBox.TabIndex = 7;
            this.ThicknessComboBox.SelectedIndexChanged += new System.EventHandler(this.ThicknessComboBox_SelectedIndexChanged);
            // 
            // RevealLabel
            // 
            this.RevealLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.RevealLabel.Location = new System.Drawing.Point(10, 271);
            this.RevealLabel.Name = "RevealLabel";
            this.RevealLabel.Size = new System.Drawing.Size(160, 24);
            this.RevealLabel.Text = "Reveal:";
            // 
            // RevealComboBox
            // 
            this.RevealComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RevealComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.RevealComboBox.FormattingEnabled = true;
            this.RevealComboBox.Location = new System.Drawing.Point(175, 268);
            this.RevealComboBox.Name = "RevealComboBox";
            this.RevealComboBox.Size = new System.Drawing.Size(205, 26);
            this.RevealComboBox.TabIndex = 8;
            this.RevealComboBox.SelectedIndexChanged += new System.EventHandler(this.RevealComboBox_SelectedIndexChanged);
            // 
            // FloorRevealLabel
            // 
            this.FloorRevealLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.FloorRevealLabel.Location = new System.Drawing.Point(10, 303);
            this.FloorRevealLabel.Name = "FloorRevealLabel";
            this.FloorRevealLabel.Size = new System.Drawing.Size(160, 24);
            this.FloorRevealLabel.Text = "Floor Reveal:";
            // 
            // FloorRevealComboBox
            // 
            this.FloorRevealComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FloorRevealComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.FloorRevealComboBox.FormattingEnabled = true;
            this.FloorRevealComboBox.Location = new System.Drawing.Point(175, 300);
            this.FloorRevealComboBox.Name = "FloorRevealComboBox";
            this.FloorRevealComboBox.Size = new System.Drawing.Size(205, 26);
            this.FloorRevealComboBox.TabIndex = 9;
            this.FloorRevealComboBox.SelectedIndexChanged += new System.EventHandler(this.FloorRevealComboBox_SelectedIndexChanged);
            // 
            // MirrorSideLabel
            // 
            this.MirrorSideLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.MirrorSideLabel.Location = new System.Drawing.Point(10, 335);
            this.MirrorSideLabel.Name = "MirrorSideLabel";
            this.MirrorSideLabel.Size = new System.Drawing.Size(160, 24);
            this.MirrorSideLabel.Text = "Mirror Side:";
            // 
            // MirrorSideComboBox
            // 
            this.MirrorSideComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MirrorSideComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.MirrorSideComboBox.FormattingEnabled = true;
            this.MirrorSideComboBox.Location = new System.Drawing.Point(175, 332);
            this.MirrorSideComboBox.Name = "MirrorSideComboBox";
            this.MirrorSideComboBox.Size = new System.Drawing.Size(205, 26);
            this.MirrorSideComboBox.TabIndex = 10;
            this.MirrorSideComboBox.SelectedIndexChanged += new System.EventHandler(this.MirrorSideComboBox_SelectedIndexChanged);
            // 
            // DoorPreviewPictureBox
            // 
            this.DoorPreviewPictureBox.Location = new System.Drawing.Point(866, 282);
            this.DoorPreviewPictureBox.Name = "DoorPreviewPictureBox";
            this.DoorPreviewPictureBox.Size = new System.Drawing.Size(160, 400);
            this.DoorPreviewPictureBox.TabIndex = 5;
            this.DoorPreviewPictureBox.TabStop = false;
            // 
            // BackButton
            // 
            this.BackButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BackButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.BackButton.Location = new System.Drawing.Point(20, 685);
            this.BackButton.Name = "BackButton";
            this.BackButton.Size = new System.Drawing.Size(140, 55);
            this.BackButton.TabIndex = 6;
            this.BackButton.Text = "< Back";
            this.BackButton.UseVisualStyleBackColor = true;
            this.BackButton.Click += new System.EventHandler(this.BackButton_Click);
            // 
            // NextDoorButton
            // 
            this.NextDoorButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NextDoorButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.NextDoorButton.Location = new System.Drawing.Point(180, 685);
            this.NextDoorButton.Name = "NextDoorButton";
            this.NextDoorButton.Size = new System.Drawing.Size(160, 55);
            this.NextDoorButton.TabIndex = 7;
            this.NextDoorButton.Text = "Next Door >";
            this.NextDoorButton.UseVisualStyleBackColor = true;
            this.NextDoorButton.Click += new System.EventHandler(this.NextDoorButton_Click);
            // 
            // FinishedButton
            // 
            this.FinishedButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FinishedButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.FinishedButton.Location = new System.Drawing.Point(1100, 685);
            this.FinishedButton.Name = "FinishedButton";
            this.FinishedButton.Size = new System.Drawing.Size(160, 55);
            this.FinishedButton.TabIndex = 8;
            this.FinishedButton.Text = "Measure";
            this.FinishedButton.UseVisualStyleBackColor = true;
            this.FinishedButton.Click += new System.EventHandler(this.FinishedButton_Click);
            // 
            // SpecifySingleSwingPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "SpecifySingleSwingPage";
            this.Size = new System.Drawing.Size(1280, 748);
            this.Controls.Add(this.headerControl1);
            this.Controls.Add(this.DoorNumLabel);
            this.Controls.Add(this.DoorNumberLabel);
            this.Controls.Add(this.CustomerLabel);
            this.Controls.Add(this.CustomerValueLabel);
            this.Controls.Add(this.SystemLabel);
            this.Controls.Add(this.DoorSystemValueLabel);
            this.Controls.Add(this.StyleCaptionLabel);
            this.Controls.Add(this.StyleLabel);
            this.Controls.Add(this.LocationLabel);
            this.Controls.Add(this.RoomComboBox);
            this.Controls.Add(this.NotesLabel);
            this.Controls.Add(this.NotesTextBox);
            this.Controls.Add(this.NotesButton);
            this.Controls.Add(this.SingleSwingOptionsPanel);
            this.Controls.Add(this.DoorPreviewPictureBox);
            this.Controls.Add(this.BackButton);
            this.Controls.Add(this.NextDoorButton);
            this.Controls.Add(this.FinishedButton);
            this.Load += new System.EventHandler(this.SpecifySingleSwingPage_Load);
            this.SingleSwingOptionsPanel.ResumeLayout(false);
            this.SingleSwingOptionsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DoorPreviewPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IxleTec.HeaderControl headerControl1;
        private System.Windows.Forms.Label DoorNumLabel;
        private System.Windows.Forms.Label DoorNumberLabel;
        private System.Windows.Forms.Label CustomerLabel;
        private System.Windows.Forms.Label CustomerValueLabel;
        private System.Windows.Forms.Label SystemLabel;
        private System.Windows.Forms.Label DoorSystemValueLabel;
        private System.Windows.Forms.Label StyleCaptionLabel;
        private System.Windows.Forms.Label StyleLabel;
        private System.Windows.Forms.Label LocationLabel;
        private System.Windows.Forms.ComboBox RoomComboBox;
        private System.Windows.Forms.Label NotesLabel;
        private System.Windows.Forms.TextBox NotesTextBox;
        private System.Windows.Forms.Button NotesButton;
        private System.Windows.Forms.Panel SingleSwingOptionsPanel;
        private System.Windows.Forms.Label SwingLabel;
        private System.Windows.Forms.ComboBox SwingComboBox;
        private System.Windows.Forms.Label BoreLabel;
        private System.Windows.Forms.ComboBox BoreComboBox;
        private System.Windows.Forms.Label HandleBacksetLabel;
        private System.Windows.Forms.ComboBox HandleBacksetComboBox;
        private System.Windows.Forms.Label HingeBacksetLabel;
        private System.Windows.Forms.ComboBox HingeBacksetComboBox;
        private System.Windows.Forms.Label HingeQuantityLabel;
        private System.Windows.Forms.ComboBox HingeQuantityComboBox;
        private System.Windows.Forms.Label HingeSizeLabel;
        private System.Windows.Forms.ComboBox HingeSizeComboBox;
        private System.Windows.Forms.Label HingeRadiusLabel;
        private System.Windows.Forms.ComboBox HingeRadiusComboBox;
        private System.Windows.Forms.Label ThicknessLabel;
        private System.Windows.Forms.ComboBox ThicknessComboBox;
        private System.Windows.Forms.Label RevealLabel;
        private System.Windows.Forms.ComboBox RevealComboBox;
        private System.Windows.Forms.Label FloorRevealLabel;
        private System.Windows.Forms.ComboBox FloorRevealComboBox;
        private System.Windows.Forms.Label MirrorSideLabel;
        private System.Windows.Forms.ComboBox MirrorSideComboBox;
        private System.Windows.Forms.PictureBox DoorPreviewPictureBox;
        private System.Windows.Forms.Button BackButton;
        private System.Windows.Forms.Button NextDoorButton;
        private System.Windows.Forms.Button FinishedButton;
    }
}
