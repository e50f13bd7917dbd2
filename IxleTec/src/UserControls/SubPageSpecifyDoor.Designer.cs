namespace IxleTec.UserControls
{
    partial class SubPageSpecifyDoor
    {
        /// <summary>
        /// The page's controls; the fields, components and Dispose are in SubPageSpecifyDoor.cs
        /// and SubPageSpecifyDoor.OptionEvents.cs. Each option panel is placed at (325, 170) by the code
        /// that shows it.
        /// </summary>
        private void InitializeComponent()
        {
            this.headerControl1 = new IxleTec.HeaderControl();
            this.DoorNumLabel = new System.Windows.Forms.Label();
            this.DoorNumberLabel = new System.Windows.Forms.Label();
            this.CustomerLabel = new System.Windows.Forms.Label();
            this.CustomerValueLabel = new System.Windows.Forms.Label();
            this.SystemLabel = new System.Windows.Forms.Label();
            this.DoorSystemValueLabel = new System.Windows.Forms.Label();
            this.DoorSystemComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.StyleLabel = new System.Windows.Forms.Label();
            this.DoorStyleComboBox = new System.Windows.Forms.ComboBox();
            this.LocationLabel = new System.Windows.Forms.Label();
            this.RoomComboBox = new System.Windows.Forms.ComboBox();
            this.NotesLabel = new System.Windows.Forms.Label();
            this.NotesTextBox = new System.Windows.Forms.TextBox();
            this.NotesButton = new System.Windows.Forms.Button();
            this.DoubleSwingOptionsPanel = new System.Windows.Forms.Panel();
            this.DblSwingActiveSwingLabel = new System.Windows.Forms.Label();
            this.DoubleDoorsSwingComboBox = new System.Windows.Forms.ComboBox();
            this.HandlesetLabel = new System.Windows.Forms.Label();
            this.DoubleDoorsHandleOptionsComboBox = new System.Windows.Forms.ComboBox();
            this.DblSwingHandleBacksetLabel = new System.Windows.Forms.Label();
            this.DoubleDoorsHandleBacksetComboBox = new System.Windows.Forms.ComboBox();
            this.BacksetLabel = new System.Windows.Forms.Label();
            this.DoubleDoorsHingeBacksetComboBox = new System.Windows.Forms.ComboBox();
            this.DblSwingQuantityLabel = new System.Windows.Forms.Label();
            this.DoubleDoorsHingeQuantityComboBox = new System.Windows.Forms.ComboBox();
            this.DblSwignSizeLabel = new System.Windows.Forms.Label();
            this.DoubleDoorsHingeSizeComboBox = new System.Windows.Forms.ComboBox();
            this.DblSwingRadiusLabel = new System.Windows.Forms.Label();
            this.DoubleDoorsHingeRadiusComboBox = new System.Windows.Forms.ComboBox();
            this.DblSwingThicknessLabel = new System.Windows.Forms.Label();
            this.DoubleDoorsThicknessComboBox = new System.Windows.Forms.ComboBox();
            this.DblSwingRevealLabel = new System.Windows.Forms.Label();
            this.DoubleDoorsRevealComboBox = new System.Windows.Forms.ComboBox();
            this.DblSwingFloorRevealLabel = new System.Windows.Forms.Label();
            this.DoubleDoorsFloorRevealComboBox = new System.Windows.Forms.ComboBox();
            this.DoubleDoorsMirrorSideLabel = new System.Windows.Forms.Label();
            this.DoubleDoorsMirrorSideComboBox = new System.Windows.Forms.ComboBox();
            this.DoubleDoorTastragalCheckbox = new System.Windows.Forms.CheckBox();
            this.DoubleDoorsDummyHandlesCheckbox = new System.Windows.Forms.CheckBox();
            this.DoubleDoorBallCatchCheckbox = new System.Windows.Forms.CheckBox();
            this.DoubleDoorsFlushBoltCheckbox = new System.Windows.Forms.CheckBox();
            this.BypassOptionsPanel = new System.Windows.Forms.Panel();
            this.BypassNumDoorsLabel = new System.Windows.Forms.Label();
            this.BypassNumDoorsComboBox = new System.Windows.Forms.ComboBox();
            this.BypassTrackLabel = new System.Windows.Forms.Label();
            this.BypassTrackComboBox = new System.Windows.Forms.ComboBox();
            this.BypassThicknessLabel = new System.Windows.Forms.Label();
            this.BypassThicknessComboBox = new System.Windows.Forms.ComboBox();
            this.PullTypeLabel = new System.Windows.Forms.Label();
            this.BypassPullComboBox = new System.Windows.Forms.ComboBox();
            this.BypassBoresLabel = new System.Windows.Forms.Label();
            this.BypassBoresComboBox = new System.Windows.Forms.ComboBox();
            this.PocketOptionsPanel = new System.Windows.Forms.Panel();
            this.PocketThicknessLabel = new System.Windows.Forms.Label();
            this.PocketThicknessComboBox = new System.Windows.Forms.ComboBox();
            this.PocketFloorRevealLabel = new System.Windows.Forms.Label();
            this.PocketFloorRevealComboBox = new System.Windows.Forms.ComboBox();
            this.PocketLatchLabel = new System.Windows.Forms.Label();
            this.PocketLatchComboBox = new System.Windows.Forms.ComboBox();
            this.PocketBoreTypeLabel = new System.Windows.Forms.Label();
            this.PocketBoreTypeCombo = new System.Windows.Forms.ComboBox();
            this.PocketMirrorSideLabel = new System.Windows.Forms.Label();
            this.PocketMirrorSideComboBox = new System.Windows.Forms.ComboBox();
            this.SinglePrehungOptionsPanel = new System.Windows.Forms.Panel();
            this.SglPrehungSwingLabel = new System.Windows.Forms.Label();
            this.SinglePrehungSwingComboBox = new System.Windows.Forms.ComboBox();
            this.SglPrehungHandlesetLabel = new System.Windows.Forms.Label();
            this.SinglePrehungLocksetOptionsComboBox = new System.Windows.Forms.ComboBox();
            this.SinglePrehungThicknessLabel = new System.Windows.Forms.Label();
            this.SinglePrehungThicknessComboBox = new System.Windows.Forms.ComboBox();
            this.SinglePrehungQuantityLabel = new System.Windows.Forms.Label();
            this.SinglePrehungHingeQuantityComboBox = new System.Windows.Forms.ComboBox();
            this.SglPrehungSizeLabel = new System.Windows.Forms.Label();
            this.SinglePrehungHingeSizeComboBox = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.SinglePrehungHingeRadiusComboBox = new System.Windows.Forms.ComboBox();
            this.SglPrehungDoorStopLabel = new System.Windows.Forms.Label();
            this.SinglePrehungDoorStopComboBox = new System.Windows.Forms.ComboBox();
            this.SglPrehungJambTypeLabel = new System.Windows.Forms.Label();
            this.SinglePrehungJambTypeComboBox = new System.Windows.Forms.ComboBox();
            this.SglPrehungJambWidthLabel = new System.Windows.Forms.Label();
            this.SinglePrehungJambWidthTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SinglePrehungOpenDirectionComboBox = new System.Windows.Forms.ComboBox();
            this.SillFinishLabel = new System.Windows.Forms.Label();
            this.SinglePrehungSillFinishComboBox = new System.Windows.Forms.ComboBox();
            this.WeatherStripLabel = new System.Windows.Forms.Label();
            this.SinglePrehungWeatherStripComboBox = new System.Windows.Forms.ComboBox();
            this.SinglePrehungMirrorSideLabel = new System.Windows.Forms.Label();
            this.SinglePrehungMirrorSideComboBox = new System.Windows.Forms.ComboBox();
            this.SglPrePaintJambCheckBox = new System.Windows.Forms.CheckBox();
            this.DoublePrehungOptionsPanel = new System.Windows.Forms.Panel();
            this.DoublePrehungActiveSwingLabel = new System.Windows.Forms.Label();
            this.DoublePrehungSwingComboBox = new System.Windows.Forms.ComboBox();
            this.DoublePrehungHandlesetLabel = new System.Windows.Forms.Label();
            this.DoublePrehungLocksetComboBox = new System.Windows.Forms.ComboBox();
            this.DoublePrehungThicknessLabel = new System.Windows.Forms.Label();
            this.DoublePrehungThicknessComboBox = new System.Windows.Forms.ComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.DoublePrehungHingeQuantityComboBox = new System.Windows.Forms.ComboBox();
            this.DoublePrehungSizeLabel = new System.Windows.Forms.Label();
            this.DoublePrehungHingeSizeComboBox = new System.Windows.Forms.ComboBox();
            this.DoublePrehungRadiusLabel = new System.Windows.Forms.Label();
            this.DoublePrehungHingeRadiusComboBox = new System.Windows.Forms.ComboBox();
            this.DoublePrehungDoorStopLabel = new System.Windows.Forms.Label();
            this.DoublePrehungDoorStopComboBox = new System.Windows.Forms.ComboBox();
            this.PrehungJambTypeLabel = new System.Windows.Forms.Label();
            this.DoublePrehungJambTypeComboBox = new System.Windows.Forms.ComboBox();
            this.DoublePrehungJambWidthLabel = new System.Windows.Forms.Label();
            this.DoublePrehungJambWidthTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.DoublePrehungOpenDirectionComboBox = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.DoublePrehungSillFinishComboBox = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.DoublePrehungWeatherStripComboBox = new System.Windows.Forms.ComboBox();
            this.DoublePrehungMirrorSideLabel = new System.Windows.Forms.Label();
            this.DoublePrehungMirrorSideComboBox = new System.Windows.Forms.ComboBox();
            this.DoublePrehungAstragalCheckBox = new System.Windows.Forms.CheckBox();
            this.DoublePrehungMortiseBoltsCheckBox = new System.Windows.Forms.CheckBox();
            this.DoublePrehungBallcatchesCheckBox = new System.Windows.Forms.CheckBox();
            this.DblPrePaintJambCheckBox = new System.Windows.Forms.CheckBox();
            this.SingleExteriorPrehungOptionsPanel = new System.Windows.Forms.Panel();
            this.label42 = new System.Windows.Forms.Label();
            this.SingleExtPrehungSwingComboBox = new System.Windows.Forms.ComboBox();
            this.SingleExtPrehungSwingDirectionLabel = new System.Windows.Forms.Label();
            this.SingleExtPrehungSwingDirectionComboBox = new System.Windows.Forms.ComboBox();
            this.label40 = new System.Windows.Forms.Label();
            this.SingleExtPrehungHandleOptionsComboBox = new System.Windows.Forms.ComboBox();
            this.label44 = new System.Windows.Forms.Label();
            this.SingleExtPrehungThicknessComboBox = new System.Windows.Forms.ComboBox();
            this.label43 = new System.Windows.Forms.Label();
            this.SingleExtPrehungHingeQuantityComboBox = new System.Windows.Forms.ComboBox();
            this.label41 = new System.Windows.Forms.Label();
            this.SingleExtPrehungHingeSizeComboBox = new System.Windows.Forms.ComboBox();
            this.SingleExtPrehungRadiusLabel = new System.Windows.Forms.Label();
            this.SingleExtPrehungHingeRadiusComboBox = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.SingleExtPrehungJambTypeComboBox = new System.Windows.Forms.ComboBox();
            this.SingleExtPrehungJambWidthLabel = new System.Windows.Forms.Label();
            this.SingleExtPrehungJambWidthComboBox = new System.Windows.Forms.ComboBox();
            this.ActiveDoorLabel = new IxleTec.UserControls.OrientedTextLabel();
            this.ActiveDoor2Label = new IxleTec.UserControls.OrientedTextLabel();
            this.DoorPreviewPictureBox = new System.Windows.Forms.PictureBox();
            this.LeftDoorShadowPictureBox = new System.Windows.Forms.PictureBox();
            this.RightDoorShadowPictureBox = new System.Windows.Forms.PictureBox();
            this.BackButton = new System.Windows.Forms.Button();
            this.NextDoorButton = new System.Windows.Forms.Button();
            this.FinishedButton = new System.Windows.Forms.Button();
            this.DoorControlsPanel = new System.Windows.Forms.Panel();
            this.DoubleSwingOptionsPanel.SuspendLayout();
            this.BypassOptionsPanel.SuspendLayout();
            this.PocketOptionsPanel.SuspendLayout();
            this.SinglePrehungOptionsPanel.SuspendLayout();
            this.DoublePrehungOptionsPanel.SuspendLayout();
            this.SingleExteriorPrehungOptionsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DoorPreviewPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftDoorShadowPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightDoorShadowPictureBox)).BeginInit();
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
            // DoorSystemComboBox
            // 
            this.DoorSystemComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DoorSystemComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoorSystemComboBox.FormattingEnabled = true;
            this.DoorSystemComboBox.Location = new System.Drawing.Point(130, 172);
            this.DoorSystemComboBox.Name = "DoorSystemComboBox";
            this.DoorSystemComboBox.Size = new System.Drawing.Size(180, 26);
            this.DoorSystemComboBox.TabIndex = 1;
            this.DoorSystemComboBox.Visible = false;
            this.DoorSystemComboBox.SelectedIndexChanged += new System.EventHandler(this.DoorSystemComboBox_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(20, 205);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 24);
            this.label1.Text = "Style:";
            // 
            // StyleLabel
            // 
            this.StyleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.StyleLabel.Location = new System.Drawing.Point(130, 205);
            this.StyleLabel.Name = "StyleLabel";
            this.StyleLabel.Size = new System.Drawing.Size(180, 24);
            this.StyleLabel.Text = "";
            // 
            // DoorStyleComboBox
            // 
            this.DoorStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DoorStyleComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoorStyleComboBox.FormattingEnabled = true;
            this.DoorStyleComboBox.Location = new System.Drawing.Point(130, 202);
            this.DoorStyleComboBox.Name = "DoorStyleComboBox";
            this.DoorStyleComboBox.Size = new System.Drawing.Size(180, 26);
            this.DoorStyleComboBox.TabIndex = 2;
            this.DoorStyleComboBox.Visible = false;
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
            this.RoomComboBox.TabIndex = 3;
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
            this.NotesTextBox.TabIndex = 4;
            this.NotesTextBox.Leave += new System.EventHandler(this.NotesTextBox_Leave);
            // 
            // NotesButton
            // 
            this.NotesButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NotesButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.NotesButton.Location = new System.Drawing.Point(20, 470);
            this.NotesButton.Name = "NotesButton";
            this.NotesButton.Size = new System.Drawing.Size(140, 45);
            this.NotesButton.TabIndex = 5;
            this.NotesButton.Text = "Notes";
            this.NotesButton.UseVisualStyleBackColor = true;
            this.NotesButton.Click += new System.EventHandler(this.NotesButton_Click);
            // 
            // DoubleSwingOptionsPanel
            // 
            this.DoubleSwingOptionsPanel.Controls.Add(this.DblSwingActiveSwingLabel);
            this.DoubleSwingOptionsPanel.Controls.Add(this.DoubleDoorsSwingComboBox);
            this.DoubleSwingOptionsPanel.Controls.Add(this.HandlesetLabel);
            this.DoubleSwingOptionsPanel.Controls.Add(this.DoubleDoorsHandleOptionsComboBox);
            this.DoubleSwingOptionsPanel.Controls.Add(this.DblSwingHandleBacksetLabel);
            this.DoubleSwingOptionsPanel.Controls.Add(this.DoubleDoorsHandleBacksetComboBox);
            this.DoubleSwingOptionsPanel.Controls.Add(this.BacksetLabel);
            this.DoubleSwingOptionsPanel.Controls.Add(this.DoubleDoorsHingeBacksetComboBox);
            this.DoubleSwingOptionsPanel.Controls.Add(this.DblSwingQuantityLabel);
            this.DoubleSwingOptionsPanel.Controls.Add(this.DoubleDoorsHingeQuantityComboBox);
            this.DoubleSwingOptionsPanel.Controls.Add(this.DblSwignSizeLabel);
            this.DoubleSwingOptionsPanel.Controls.Add(this.DoubleDoorsHingeSizeComboBox);
            this.DoubleSwingOptionsPanel.Controls.Add(this.DblSwingRadiusLabel);
            this.DoubleSwingOptionsPanel.Controls.Add(this.DoubleDoorsHingeRadiusComboBox);
            this.DoubleSwingOptionsPanel.Controls.Add(this.DblSwingThicknessLabel);
            this.DoubleSwingOptionsPanel.Controls.Add(this.DoubleDoorsThicknessComboBox);
            this.DoubleSwingOptionsPanel.Controls.Add(this.DblSwingRevealLabel);
            this.DoubleSwingOptionsPanel.Controls.Add(this.DoubleDoorsRevealComboBox);
            this.DoubleSwingOptionsPanel.Controls.Add(this.DblSwingFloorRevealLabel);
            this.DoubleSwingOptionsPanel.Controls.Add(this.DoubleDoorsFloorRevealComboBox);
            this.DoubleSwingOptionsPanel.Controls.Add(this.DoubleDoorsMirrorSideLabel);
            this.DoubleSwingOptionsPanel.Controls.Add(this.DoubleDoorsMirrorSideComboBox);
            this.DoubleSwingOptionsPanel.Controls.Add(this.DoubleDoorTastragalCheckbox);
            this.DoubleSwingOptionsPanel.Controls.Add(this.DoubleDoorsDummyHandlesCheckbox);
            this.DoubleSwingOptionsPanel.Controls.Add(this.DoubleDoorBallCatchCheckbox);
            this.DoubleSwingOptionsPanel.Controls.Add(this.DoubleDoorsFlushBoltCheckbox);
            this.DoubleSwingOptionsPanel.Location = new System.Drawing.Point(325, 170);
            this.DoubleSwingOptionsPanel.Name = "DoubleSwingOptionsPanel";
            this.DoubleSwingOptionsPanel.Size = new System.Drawing.Size(395, 470);
            this.DoubleSwingOptionsPanel.TabIndex = 6;
            this.DoubleSwingOptionsPanel.Visible = false;
            // 
            // DblSwingActiveSwingLabel
            // 
            this.DblSwingActiveSwingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DblSwingActiveSwingLabel.Location = new System.Drawing.Point(10, 15);
            this.DblSwingActiveSwingLabel.Name = "DblSwingActiveSwingLabel";
            this.DblSwingActiveSwingLabel.Size = new System.Drawing.Size(160, 24);
            this.DblSwingActiveSwingLabel.Text = "Active Door:";
            // 
            // DoubleDoorsSwingComboBox
            // 
            this.DoubleDoorsSwingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DoubleDoorsSwingComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoubleDoorsSwingComboBox.FormattingEnabled = true;
            this.DoubleDoorsSwingComboBox.Location = new System.Drawing.Point(175, 12);
            this.DoubleDoorsSwingComboBox.Name = "DoubleDoorsSwingComboBox";
            this.DoubleDoorsSwingComboBox.Size = new System.Drawing.Size(205, 26);
            this.DoubleDoorsSwingComboBox.TabIndex = 0;
            this.DoubleDoorsSwingComboBox.SelectedIndexChanged += new System.EventHandler(this.DoubleDoorsSwingComboBox_SelectedIndexChanged_1);
            // 
            // HandlesetLabel
            // 
            this.HandlesetLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.HandlesetLabel.Location = new System.Drawing.Point(10, 47);
            this.HandlesetLabel.Name = "HandlesetLabel";
            this.HandlesetLabel.Size = new System.Drawing.Size(160, 24);
            this.HandlesetLabel.Text = "Lockset Bore:";
            // 
            // DoubleDoorsHandleOptionsComboBox
            // 
            this.DoubleDoorsHandleOptionsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DoubleDoorsHandleOptionsComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoubleDoorsHandleOptionsComboBox.FormattingEnabled = true;
            this.DoubleDoorsHandleOptionsComboBox.Location = new System.Drawing.Point(175, 44);
            this.DoubleDoorsHandleOptionsComboBox.Name = "DoubleDoorsHandleOptionsComboBox";
            this.DoubleDoorsHandleOptionsComboBox.Size = new System.Drawing.Size(205, 26);
            this.DoubleDoorsHandleOptionsComboBox.TabIndex = 1;
            this.DoubleDoorsHandleOptionsComboBox.SelectedIndexChanged += new System.EventHandler(this.DoubleDoorsHandleOptionsComboBox_SelectedIndexChanged);
            // 
            // DblSwingHandleBacksetLabel
            // 
            this.DblSwingHandleBacksetLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DblSwingHandleBacksetLabel.Location = new System.Drawing.Point(10, 79);
            this.DblSwingHandleBacksetLabel.Name = "DblSwingHandleBacksetLabel";
            this.DblSwingHandleBacksetLabel.Size = new System.Drawing.Size(160, 24);
            this.DblSwingHandleBacksetLabel.Text = "Handle Backset:";
            // 
            // DoubleDoorsHandleBacksetComboBox
            // 
            this.DoubleDoorsHandleBacksetComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DoubleDoorsHandleBacksetComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoubleDoorsHandleBacksetComboBox.FormattingEnabled = true;
            this.DoubleDoorsHandleBacksetComboBox.Location = new System.Drawing.Point(175, 76);
            this.DoubleDoorsHandleBacksetComboBox.Name = "DoubleDoorsHandleBacksetComboBox";
            this.DoubleDoorsHandleBacksetComboBox.Size = new System.Drawing.Size(205, 26);
            this.DoubleDoorsHandleBacksetComboBox.TabIndex = 2;
            this.DoubleDoorsHandleBacksetComboBox.SelectedIndexChanged += new System.EventHandler(this.DoubleDoorsHandleBacksetComboBox_SelectedIndexChanged_1);
            // 
            // BacksetLabel
            // 
            this.BacksetLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.BacksetLabel.Location = new System.Drawing.Point(10, 111);
            this.BacksetLabel.Name = "BacksetLabel";
            this.BacksetLabel.Size = new System.Drawing.Size(160, 24);
            this.BacksetLabel.Text = "Hinge Backset:";
            // 
            // DoubleDoorsHingeBacksetComboBox
            // 
            this.DoubleDoorsHingeBacksetComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DoubleDoorsHingeBacksetComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoubleDoorsHingeBacksetComboBox.FormattingEnabled = true;
            this.DoubleDoorsHingeBacksetComboBox.Location = new System.Drawing.Point(175, 108);
            this.DoubleDoorsHingeBacksetComboBox.Name = "DoubleDoorsHingeBacksetComboBox";
            this.DoubleDoorsHingeBacksetComboBox.Size = new System.Drawing.Size(205, 26);
            this.DoubleDoorsHingeBacksetComboBox.TabIndex = 3;
            this.DoubleDoorsHingeBacksetComboBox.SelectedIndexChanged += new System.EventHandler(this.DoubleDoorsHingeBacksetComboBox_SelectedIndexChanged_1);
            // 
            // DblSwingQuantityLabel
            // 
            this.DblSwingQuantityLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DblSwingQuantityLabel.Location = new System.Drawing.Point(10, 143);
            this.DblSwingQuantityLabel.Name = "DblSwingQuantityLabel";
            this.DblSwingQuantityLabel.Size = new System.Drawing.Size(160, 24);
            this.DblSwingQuantityLabel.Text = "Hinges per Door:";
            // 
            // DoubleDoorsHingeQuantityComboBox
            // 
            this.DoubleDoorsHingeQuantityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DoubleDoorsHingeQuantityComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoubleDoorsHingeQuantityComboBox.FormattingEnabled = true;
            this.DoubleDoorsHingeQuantityComboBox.Location = new System.Drawing.Point(175, 140);
            this.DoubleDoorsHingeQuantityComboBox.Name = "DoubleDoorsHingeQuantityComboBox";
            this.DoubleDoorsHingeQuantityComboBox.Size = new System.Drawing.Size(205, 26);
            this.DoubleDoorsHingeQuantityComboBox.TabIndex = 4;
            this.DoubleDoorsHingeQuantityComboBox.SelectedIndexChanged += new System.EventHandler(this.DoubleDoorsHingeQuantityComboBox_SelectedIndexChanged_1);
            // 
            // DblSwignSizeLabel
            // 
            this.DblSwignSizeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DblSwignSizeLabel.Location = new System.Drawing.Point(10, 175);
            this.DblSwignSizeLabel.Name = "DblSwignSizeLabel";
            this.DblSwignSizeLabel.Size = new System.Drawing.Size(160, 24);
            this.DblSwignSizeLabel.Text = "Hinge Size:";
            // 
            // DoubleDoorsHingeSizeComboBox
            // 
            this.DoubleDoorsHingeSizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DoubleDoorsHingeSizeComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoubleDoorsHingeSizeComboBox.FormattingEnabled = true;
            this.DoubleDoorsHingeSizeComboBox.Location = new System.Drawing.Point(175, 172);
            this.DoubleDoorsHingeSizeComboBox.Name = "DoubleDoorsHingeSizeComboBox";
            this.DoubleDoorsHingeSizeComboBox.Size = new System.Drawing.Size(205, 26);
            this.DoubleDoorsHingeSizeComboBox.TabIndex = 5;
            this.DoubleDoorsHingeSizeComboBox.SelectedIndexChanged += new System.EventHandler(this.DoubleDoorsHingeSizeComboBox_SelectedIndexChanged_1);
            // 
            // DblSwingRadiusLabel
            // 
            this.DblSwingRadiusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DblSwingRadiusLabel.Location = new System.Drawing.Point(10, 207);
            this.DblSwingRadiusLabel.Name = "DblSwingRadiusLabel";
            this.DblSwingRadiusLabel.Size = new System.Drawing.Size(160, 24);
            this.DblSwingRadiusLabel.Text = "Hinge Radius:";
            // 
            // DoubleDoorsHingeRadiusComboBox
            // 
            this.DoubleDoorsHingeRadiusComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DoubleDoorsHingeRadiusComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoubleDoorsHingeRadiusComboBox.FormattingEnabled = true;
            this.DoubleDoorsHingeRadiusComboBox.Location = new System.Drawing.Point(175, 204);
            this.DoubleDoorsHingeRadiusComboBox.Name = "DoubleDoorsHingeRadiusComboBox";
            this.DoubleDoorsHingeRadiusComboBox.Size = new System.Drawing.Size(205, 26);
            this.DoubleDoorsHingeRadiusComboBox.TabIndex = 6;
            this.DoubleDoorsHingeRadiusComboBox.SelectedIndexChanged += new System.EventHandler(this.DoubleDoorsHingeRadiusComboBox_SelectedIndexChanged_1);
            // 
            // DblSwingThicknessLabel
            // 
            this.DblSwingThicknessLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DblSwingThicknessLabel.Location = new System.Drawing.Point(10, 239);
            this.DblSwingThicknessLabel.Name = "DblSwingThicknessLabel";
            this.DblSwingThicknessLabel.Size = new System.Drawing.Size(160, 24);
            this.DblSwingThicknessLabel.Text = "Thickness:";
            // 
            // DoubleDoorsThicknessComboBox
            // 
            this.DoubleDoorsThicknessComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DoubleDoorsThicknessComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoubleDoorsThicknessComboBox.FormattingEnabled = true;
            this.DoubleDoorsThicknessComboBox.Location = new System.Drawing.Point(175, 236);
            this.DoubleDoorsThicknessComboBox.Name = "DoubleDoorsThicknessComboBox";
            this.DoubleDoorsThicknessComboBox.Size = new System.Drawing.Size(205, 26);
            this.DoubleDoorsThicknessComboBox.TabIndex = 7;
            this.DoubleDoorsThicknessComboBox.SelectedIndexChanged += new System.EventHandler(this.DoubleDoorsThicknessComboBox_SelectedIndexChanged_1);
            // 
            // DblSwingRevealLabel
            // 
            this.DblSwingRevealLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DblSwingRevealLabel.Location = new System.Drawing.Point(10, 271);
            this.DblSwingRevealLabel.Name = "DblSwingRevealLabel";
            this.DblSwingRevealLabel.Size = new System.Drawing.Size(160, 24);
            this.DblSwingRevealLabel.Text = "Reveal:";
            // 
            // DoubleDoorsRevealComboBox
            // 
            this.DoubleDoorsRevealComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DoubleDoorsRevealComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoubleDoorsRevealComboBox.FormattingEnabled = true;
            this.DoubleDoorsRevealComboBox.Location = new System.Drawing.Point(175, 268);
            this.DoubleDoorsRevealComboBox.Name = "DoubleDoorsRevealComboBox";
            this.DoubleDoorsRevealComboBox.Size = new System.Drawing.Size(205, 26);
            this.DoubleDoorsRevealComboBox.TabIndex = 8;
            this.DoubleDoorsRevealComboBox.SelectedIndexChanged += new System.EventHandler(this.DoubleDoorsRevealComboBox_SelectedIndexChanged_1);
            // 
            // DblSwingFloorRevealLabel
            // 
            this.DblSwingFloorRevealLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DblSwingFloorRevealLabel.Location = new System.Drawing.Point(10, 303);
            this.DblSwingFloorRevealLabel.Name = "DblSwingFloorRevealLabel";
            this.DblSwingFloorRevealLabel.Size = new System.Drawing.Size(160, 24);
            this.DblSwingFloorRevealLabel.Text = "Floor Reveal:";
            // 
            // DoubleDoorsFloorRevealComboBox
            // 
            this.DoubleDoorsFloorRevealComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DoubleDoorsFloorRevealComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoubleDoorsFloorRevealComboBox.FormattingEnabled = true;
            this.DoubleDoorsFloorRevealComboBox.Location = new System.Drawing.Point(175, 300);
            this.DoubleDoorsFloorRevealComboBox.Name = "DoubleDoorsFloorRevealComboBox";
            this.DoubleDoorsFloorRevealComboBox.Size = new System.Drawing.Size(205, 26);
            this.DoubleDoorsFloorRevealComboBox.TabIndex = 9;
            this.DoubleDoorsFloorRevealComboBox.SelectedIndexChanged += new System.EventHandler(this.DoubleDoorsFloorRevealComboBox_SelectedIndexChanged_1);
            // 
            // DoubleDoorsMirrorSideLabel
            // 
            this.DoubleDoorsMirrorSideLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoubleDoorsMirrorSideLabel.Location = new System.Drawing.Point(10, 335);
            this.DoubleDoorsMirrorSideLabel.Name = "DoubleDoorsMirrorSideLabel";
            this.DoubleDoorsMirrorSideLabel.Size = new System.Drawing.Size(160, 24);
            this.DoubleDoorsMirrorSideLabel.Text = "Mirror Side:";
            this.DoubleDoorsMirrorSideLabel.Visible = false;
            // 
            // DoubleDoorsMirrorSideComboBox
            // 
            this.DoubleDoorsMirrorSideComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DoubleDoorsMirrorSideComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoubleDoorsMirrorSideComboBox.FormattingEnabled = true;
            this.DoubleDoorsMirrorSideComboBox.Location = new System.Drawing.Point(175, 332);
            this.DoubleDoorsMirrorSideComboBox.Name = "DoubleDoorsMirrorSideComboBox";
            this.DoubleDoorsMirrorSideComboBox.Size = new System.Drawing.Size(205, 26);
            this.DoubleDoorsMirrorSideComboBox.TabIndex = 10;
            this.DoubleDoorsMirrorSideComboBox.Visible = false;
            this.DoubleDoorsMirrorSideComboBox.SelectedIndexChanged += new System.EventHandler(this.DoubleDoorsMirrorSideComboBox_SelectedIndexChanged);
            // 
            // DoubleDoorTastragalCheckbox
            // 
            this.DoubleDoorTastragalCheckbox.AutoSize = true;
            this.DoubleDoorTastragalCheckbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoubleDoorTastragalCheckbox.Location = new System.Drawing.Point(10, 366);
            this.DoubleDoorTastragalCheckbox.Name = "DoubleDoorTastragalCheckbox";
            this.DoubleDoorTastragalCheckbox.Size = new System.Drawing.Size(180, 22);
            this.DoubleDoorTastragalCheckbox.TabIndex = 11;
            this.DoubleDoorTastragalCheckbox.Text = "T-Astragal";
            this.DoubleDoorTastragalCheckbox.UseVisualStyleBackColor = true;
            this.DoubleDoorTastragalCheckbox.CheckedChanged += new System.EventHandler(this.DoubleDoorTastragalCheckbox_CheckedChanged_1);
            // 
            // DoubleDoorsDummyHandlesCheckbox
            // 
            this.DoubleDoorsDummyHandlesCheckbox.AutoSize = true;
            this.DoubleDoorsDummyHandlesCheckbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoubleDoorsDummyHandlesCheckbox.Location = new System.Drawing.Point(200, 366);
            this.DoubleDoorsDummyHandlesCheckbox.Name = "DoubleDoorsDummyHandlesCheckbox";
            this.DoubleDoorsDummyHandlesCheckbox.Size = new System.Drawing.Size(180, 22);
            this.DoubleDoorsDummyHandlesCheckbox.TabIndex = 12;
            this.DoubleDoorsDummyHandlesCheckbox.Text = "Dummy Handles";
            this.DoubleDoorsDummyHandlesCheckbox.UseVisualStyleBackColor = true;
            this.DoubleDoorsDummyHandlesCheckbox.CheckedChanged += new System.EventHandler(this.DoubleDoorsDummyHandlesCheckbox_CheckedChanged_1);
            // 
            // DoubleDoorBallCatchCheckbox
            // 
            this.DoubleDoorBallCatchCheckbox.AutoSize = true;
            this.DoubleDoorBallCatchCheckbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoubleDoorBallCatchCheckbox.Location = new System.Drawing.Point(10, 398);
            this.DoubleDoorBallCatchCheckbox.Name = "DoubleDoorBallCatchCheckbox";
            this.DoubleDoorBallCatchCheckbox.Size = new System.Drawing.Size(180, 22);
            this.DoubleDoorBallCatchCheckbox.TabIndex = 13;
            this.DoubleDoorBallCatchCheckbox.Text = "Ball Catches";
            this.DoubleDoorBallCatchCheckbox.UseVisualStyleBackColor = true;
            this.DoubleDoorBallCatchCheckbox.CheckedChanged += new System.EventHandler(this.DoubleDoorBallCatchCheckbox_CheckedChanged_1);
            // 
            // DoubleDoorsFlushBoltCheckbox
            // 
            this.DoubleDoorsFlushBoltCheckbox.AutoSize = true;
            this.DoubleDoorsFlushBoltCheckbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoubleDoorsFlushBoltCheckbox.Location = new System.Drawing.Point(200, 398);
            this.DoubleDoorsFlushBoltCheckbox.Name = "DoubleDoorsFlushBoltCheckbox";
            this.DoubleDoorsFlushBoltCheckbox.Size = new System.Drawing.Size(180, 22);
            this.DoubleDoorsFlushBoltCheckbox.TabIndex = 14;
            this.DoubleDoorsFlushBoltCheckbox.Text = "Flush Bolts";
            this.DoubleDoorsFlushBoltCheckbox.UseVisualStyleBackColor = true;
            this.DoubleDoorsFlushBoltCheckbox.CheckedChanged += new System.EventHandler(this.DoubleDoorsFlushBoltCheckbox_CheckedChanged_1);
            // 
            // BypassOptionsPanel
            // 
            this.BypassOptionsPanel.Controls.Add(this.BypassNumDoorsLabel);
            this.BypassOptionsPanel.Controls.Add(this.BypassNumDoorsComboBox);
            this.BypassOptionsPanel.Controls.Add(this.BypassTrackLabel);
            this.BypassOptionsPanel.Controls.Add(this.BypassTrackComboBox);
            this.BypassOptionsPanel.Controls.Add(this.BypassThicknessLabel);
            this.BypassOptionsPanel.Controls.Add(this.BypassThicknessComboBox);
            this.BypassOptionsPanel.Controls.Add(this.PullTypeLabel);
            this.BypassOptionsPanel.Controls.Add(this.BypassPullComboBox);
            this.BypassOptionsPanel.Controls.Add(this.BypassBoresLabel);
            this.BypassOptionsPanel.Controls.Add(this.BypassBoresComboBox);
            this.BypassOptionsPanel.Location = new System.Drawing.Point(325, 170);
            this.BypassOptionsPanel.Name = "BypassOptionsPanel";
            this.BypassOptionsPanel.Size = new System.Drawing.Size(395, 200);
            this.BypassOptionsPanel.TabIndex = 7;
            this.BypassOptionsPanel.Visible = false;
            // 
            // BypassNumDoorsLabel
            // 
            this.BypassNumDoorsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.BypassNumDoorsLabel.Location = new System.Drawing.Point(10, 15);
            this.BypassNumDoorsLabel.Name = "BypassNumDoorsLabel";
            this.BypassNumDoorsLabel.Size = new System.Drawing.Size(160, 24);
            this.BypassNumDoorsLabel.Text = "Number of Doors:";
            // 
            // BypassNumDoorsComboBox
            // 
            this.BypassNumDoorsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BypassNumDoorsComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.BypassNumDoorsComboBox.FormattingEnabled = true;
            this.BypassNumDoorsComboBox.Location = new System.Drawing.Point(175, 12);
            this.BypassNumDoorsComboBox.Name = "BypassNumDoorsComboBox";
            this.BypassNumDoorsComboBox.Size = new System.Drawing.Size(205, 26);
            this.BypassNumDoorsComboBox.TabIndex = 0;
            this.BypassNumDoorsComboBox.SelectedIndexChanged += new System.EventHandler(this.BypassNumDoorsComboBox_SelectedIndexChanged);
            // 
            // BypassTrackLabel
            // 
            this.BypassTrackLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.BypassTrackLabel.Location = new System.Drawing.Point(10, 47);
            this.BypassTrackLabel.Name = "BypassTrackLabel";
            this.BypassTrackLabel.Size = new System.Drawing.Size(160, 24);
            this.BypassTrackLabel.Text = "Track:";
            // 
            // BypassTrackComboBox
            // 
            this.BypassTrackComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BypassTrackComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.BypassTrackComboBox.FormattingEnabled = true;
            this.BypassTrackComboBox.Location = new System.Drawing.Point(175, 44);
            this.BypassTrackComboBox.Name = "BypassTrackComboBox";
            this.BypassTrackComboBox.Size = new System.Drawing.Size(205, 26);
            this.BypassTrackComboBox.TabIndex = 1;
            this.BypassTrackComboBox.SelectedIndexChanged += new System.EventHandler(this.BypassTrackComboBox_SelectedIndexChanged);
            // 
            // BypassThicknessLabel
            // 
            this.BypassThicknessLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.BypassThicknessLabel.Location = new System.Drawing.Point(10, 79);
            this.BypassThicknessLabel.Name = "BypassThicknessLabel";
            this.BypassThicknessLabel.Size = new System.Drawing.Size(160, 24);
            this.BypassThicknessLabel.Text = "Thickness:";
            // 
            // BypassThicknessComboBox
            // 
            this.BypassThicknessComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BypassThicknessComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.BypassThicknessComboBox.FormattingEnabled = true;
            this.BypassThicknessComboBox.Location = new System.Drawing.Point(175, 76);
            this.BypassThicknessComboBox.Name = "BypassThicknessComboBox";
            this.BypassThicknessComboBox.Size = new System.Drawing.Size(205, 26);
            this.BypassThicknessComboBox.TabIndex = 2;
            this.BypassThicknessComboBox.SelectedIndexChanged += new System.EventHandler(this.BypassThicknessComboBox_SelectedIndexChanged);
            // 
            // PullTypeLabel
            // 
            this.PullTypeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.PullTypeLabel.Location = new System.Drawing.Point(10, 111);
            this.PullTypeLabel.Name = "PullTypeLabel";
            this.PullTypeLabel.Size = new System.Drawing.Size(160, 24);
            this.PullTypeLabel.Text = "Pull:";
            // 
            // BypassPullComboBox
            // 
            this.BypassPullComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BypassPullComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.BypassPullComboBox.FormattingEnabled = true;
            this.BypassPullComboBox.Items.AddRange(new object[] {
                "Round Pull",
                "Square Pull",
                "None"});
            this.BypassPullComboBox.Location = new System.Drawing.Point(175, 108);
            this.BypassPullComboBox.Name = "BypassPullComboBox";
            this.BypassPullComboBox.Size = new System.Drawing.Size(205, 26);
            this.BypassPullComboBox.TabIndex = 3;
            this.BypassPullComboBox.SelectedIndexChanged += new System.EventHandler(this.BypassPullComboBox_SelectedIndexChanged);
            // 
            // BypassBoresLabel
            // 
            this.BypassBoresLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.BypassBoresLabel.Location = new System.Drawing.Point(10, 143);
            this.BypassBoresLabel.Name = "BypassBoresLabel";
            this.BypassBoresLabel.Size = new System.Drawing.Size(160, 24);
            this.BypassBoresLabel.Text = "Bores:";
            // 
            // BypassBoresComboBox
            // 
            this.BypassBoresComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BypassBoresComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.BypassBoresComboBox.FormattingEnabled = true;
            this.BypassBoresComboBox.Location = new System.Drawing.Point(175, 140);
            this.BypassBoresComboBox.Name = "BypassBoresComboBox";
            this.BypassBoresComboBox.Size = new System.Drawing.Size(205, 26);
            this.BypassBoresComboBox.TabIndex = 4;
            this.BypassBoresComboBox.SelectedIndexChanged += new System.EventHandler(this.BypassBoresComboBox_SelectedIndexChanged);
            // 
            // PocketOptionsPanel
            // 
            this.PocketOptionsPanel.Controls.Add(this.PocketThicknessLabel);
            this.PocketOptionsPanel.Controls.Add(this.PocketThicknessComboBox);
            this.PocketOptionsPanel.Controls.Add(this.PocketFloorRevealLabel);
            this.PocketOptionsPanel.Controls.Add(this.PocketFloorRevealComboBox);
            this.PocketOptionsPanel.Controls.Add(this.PocketLatchLabel);
            this.PocketOptionsPanel.Controls.Add(this.PocketLatchComboBox);
            this.PocketOptionsPanel.Controls.Add(this.PocketBoreTypeLabel);
            this.PocketOptionsPanel.Controls.Add(this.PocketBoreTypeCombo);
            this.PocketOptionsPanel.Controls.Add(this.PocketMirrorSideLabel);
            this.PocketOptionsPanel.Controls.Add(this.PocketMirrorSideComboBox);
            this.PocketOptionsPanel.Location = new System.Drawing.Point(325, 170);
            this.PocketOptionsPanel.Name = "PocketOptionsPanel";
            this.PocketOptionsPanel.Size = new System.Drawing.Size(395, 200);
            this.PocketOptionsPanel.TabIndex = 8;
            this.PocketOptionsPanel.Visible = false;
            // 
            // PocketThicknessLabel
            // 
            this.PocketThicknessLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.PocketThicknessLabel.Location = new System.Drawing.Point(10, 15);
            this.PocketThicknessLabel.Name = "PocketThicknessLabel";
            this.PocketThicknessLabel.Size = new System.Drawing.Size(160, 24);
            this.PocketThicknessLabel.Text = "Thickness:";
            // 
            // PocketThicknessComboBox
            // 
            this.PocketThicknessComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PocketThicknessComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.PocketThicknessComboBox.FormattingEnabled = true;
            this.PocketThicknessComboBox.Location = new System.Drawing.Point(175, 12);
            this.PocketThicknessComboBox.Name = "PocketThicknessComboBox";
            this.PocketThicknessComboBox.Size = new System.Drawing.Size(205, 26);
            this.PocketThicknessComboBox.TabIndex = 0;
            this.PocketThicknessComboBox.SelectedIndexChanged += new System.EventHandler(this.PocketThicknessComboBox_SelectedIndexChanged);
            // 
            // PocketFloorRevealLabel
            // 
            this.PocketFloorRevealLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.PocketFloorRevealLabel.Location = new System.Drawing.Point(10, 47);
            this.PocketFloorRevealLabel.Name = "PocketFloorRevealLabel";
            this.PocketFloorRevealLabel.Size = new System.Drawing.Size(160, 24);
            this.PocketFloorRevealLabel.Text = "Floor Reveal:";
            // 
            // PocketFloorRevealComboBox
            // 
            this.PocketFloorRevealComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PocketFloorRevealComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.PocketFloorRevealComboBox.FormattingEnabled = true;
            this.PocketFloorRevealComboBox.Location = new System.Drawing.Point(175, 44);
            this.PocketFloorRevealComboBox.Name = "PocketFloorRevealComboBox";
            this.PocketFloorRevealComboBox.Size = new System.Drawing.Size(205, 26);
            this.PocketFloorRevealComboBox.TabIndex = 1;
            this.PocketFloorRevealComboBox.SelectedIndexChanged += new System.EventHandler(this.PocketFloorRevealComboBox_SelectedIndexChanged);
            // 
            // PocketLatchLabel
            // 
            this.PocketLatchLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.PocketLatchLabel.Location = new System.Drawing.Point(10, 79);
            this.PocketLatchLabel.Name = "PocketLatchLabel";
            this.PocketLatchLabel.Size = new System.Drawing.Size(160, 24);
            this.PocketLatchLabel.Text = "Latch:";
            // 
            // PocketLatchComboBox
            // 
            this.PocketLatchComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PocketLatchComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.PocketLatchComboBox.FormattingEnabled = true;
            this.PocketLatchComboBox.Location = new System.Drawing.Point(175, 76);
            this.PocketLatchComboBox.Name = "PocketLatchComboBox";
            this.PocketLatchComboBox.Size = new System.Drawing.Size(205, 26);
            this.PocketLatchComboBox.TabIndex = 2;
            this.PocketLatchComboBox.SelectedIndexChanged += new System.EventHandler(this.PocketLatchComboBox_SelectedIndexChanged);
            // 
            // PocketBoreTypeLabel
            // 
            this.PocketBoreTypeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.PocketBoreTypeLabel.Location = new System.Drawing.Point(10, 111);
            this.PocketBoreTypeLabel.Name = "PocketBoreTypeLabel";
            this.PocketBoreTypeLabel.Size = new System.Drawing.Size(160, 24);
            this.PocketBoreTypeLabel.Text = "Bore Type:";
            this.PocketBoreTypeLabel.Visible = false;
            // 
            // PocketBoreTypeCombo
            // 
            this.PocketBoreTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PocketBoreTypeCombo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.PocketBoreTypeCombo.FormattingEnabled = true;
            this.PocketBoreTypeCombo.Items.AddRange(new object[] {
                "Rectangular",
                "Standard",
                "None"});
            this.PocketBoreTypeCombo.Location = new System.Drawing.Point(175, 108);
            this.PocketBoreTypeCombo.Name = "PocketBoreTypeCombo";
            this.PocketBoreTypeCombo.Size = new System.Drawing.Size(205, 26);
            this.PocketBoreTypeCombo.TabIndex = 3;
            this.PocketBoreTypeCombo.Visible = false;
            this.PocketBoreTypeCombo.SelectedIndexChanged += new System.EventHandler(this.PocketBoreTypeCombo_SelectedIndexChanged);
            // 
            // PocketMirrorSideLabel
            // 
            this.PocketMirrorSideLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.PocketMirrorSideLabel.Location = new System.Drawing.Point(10, 143);
            this.PocketMirrorSideLabel.Name = "PocketMirrorSideLabel";
            this.PocketMirrorSideLabel.Size = new System.Drawing.Size(160, 24);
            this.PocketMirrorSideLabel.Text = "Mirror Side:";
            this.PocketMirrorSideLabel.Visible = false;
            // 
            // PocketMirrorSideComboBox
            // 
            this.PocketMirrorSideComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PocketMirrorSideComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.PocketMirrorSideComboBox.FormattingEnabled = true;
            this.PocketMirrorSideComboBox.Location = new System.Drawing.Point(175, 140);
            this.PocketMirrorSideComboBox.Name = "PocketMirrorSideComboBox";
            this.PocketMirrorSideComboBox.Size = new System.Drawing.Size(205, 26);
            this.PocketMirrorSideComboBox.TabIndex = 4;
            this.PocketMirrorSideComboBox.Visible = false;
            this.PocketMirrorSideComboBox.SelectedIndexChanged += new System.EventHandler(this.PocketMirrorSideComboBox_SelectedIndexChanged);
            // 
            // SinglePrehungOptionsPanel
            // 
            this.SinglePrehungOptionsPanel.Controls.Add(this.SglPrehungSwingLabel);
            this.SinglePrehungOptionsPanel.Controls.Add(this.SinglePrehungSwingComboBox);
            this.SinglePrehungOptionsPanel.Controls.Add(this.SglPrehungHandlesetLabel);
            this.SinglePrehungOptionsPanel.Controls.Add(this.SinglePrehungLocksetOptionsComboBox);
            this.SinglePrehungOptionsPanel.Controls.Add(this.SinglePrehungThicknessLabel);
            this.SinglePrehungOptionsPanel.Controls.Add(this.SinglePrehungThicknessComboBox);
            this.SinglePrehungOptionsPanel.Controls.Add(this.SinglePrehungQuantityLabel);
            this.SinglePrehungOptionsPanel.Controls.Add(this.SinglePrehungHingeQuantityComboBox);
            this.SinglePrehungOptionsPanel.Controls.Add(this.SglPrehungSizeLabel);
            this.SinglePrehungOptionsPanel.Controls.Add(this.SinglePrehungHingeSizeComboBox);
            this.SinglePrehungOptionsPanel.Controls.Add(this.label18);
            this.SinglePrehungOptionsPanel.Controls.Add(this.SinglePrehungHingeRadiusComboBox);
            this.SinglePrehungOptionsPanel.Controls.Add(this.SglPrehungDoorStopLabel);
            this.SinglePrehungOptionsPanel.Controls.Add(this.SinglePrehungDoorStopComboBox);
            this.SinglePrehungOptionsPanel.Controls.Add(this.SglPrehungJambTypeLabel);
            this.SinglePrehungOptionsPanel.Controls.Add(this.SinglePrehungJambTypeComboBox);
            this.SinglePrehungOptionsPanel.Controls.Add(this.SglPrehungJambWidthLabel);
            this.SinglePrehungOptionsPanel.Controls.Add(this.SinglePrehungJambWidthTextBox);
            this.SinglePrehungOptionsPanel.Controls.Add(this.label2);
            this.SinglePrehungOptionsPanel.Controls.Add(this.SinglePrehungOpenDirectionComboBox);
            this.SinglePrehungOptionsPanel.Controls.Add(this.SillFinishLabel);
            this.SinglePrehungOptionsPanel.Controls.Add(this.SinglePrehungSillFinishComboBox);
            this.SinglePrehungOptionsPanel.Controls.Add(this.WeatherStripLabel);
            this.SinglePrehungOptionsPanel.Controls.Add(this.SinglePrehungWeatherStripComboBox);
            this.SinglePrehungOptionsPanel.Controls.Add(this.SinglePrehungMirrorSideLabel);
            this.SinglePrehungOptionsPanel.Controls.Add(this.SinglePrehungMirrorSideComboBox);
            this.SinglePrehungOptionsPanel.Controls.Add(this.SglPrePaintJambCheckBox);
            this.SinglePrehungOptionsPanel.Location = new System.Drawing.Point(325, 170);
            this.SinglePrehungOptionsPanel.Name = "SinglePrehungOptionsPanel";
            this.SinglePrehungOptionsPanel.Size = new System.Drawing.Size(395, 480);
            this.SinglePrehungOptionsPanel.TabIndex = 9;
            this.SinglePrehungOptionsPanel.Visible = false;
            // 
            // SglPrehungSwingLabel
            // 
            this.SglPrehungSwingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.SglPrehungSwingLabel.Location = new System.Drawing.Point(10, 15);
            this.SglPrehungSwingLabel.Name = "SglPrehungSwingLabel";
            this.SglPrehungSwingLabel.Size = new System.Drawing.Size(160, 24);
            this.SglPrehungSwingLabel.Text = "Swing:";
            // 
            // SinglePrehungSwingComboBox
            // 
            this.SinglePrehungSwingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SinglePrehungSwingComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.SinglePrehungSwingComboBox.FormattingEnabled = true;
            this.SinglePrehungSwingComboBox.Location = new System.Drawing.Point(175, 12);
            this.SinglePrehungSwingComboBox.Name = "SinglePrehungSwingComboBox";
            this.SinglePrehungSwingComboBox.Size = new System.Drawing.Size(205, 26);
            this.SinglePrehungSwingComboBox.TabIndex = 0;
            this.SinglePrehungSwingComboBox.SelectedIndexChanged += new System.EventHandler(this.SinglePrehungSwingComboBox_SelectedIndexChanged);
            // 
            // SglPrehungHandlesetLabel
            // 
            this.SglPrehungHandlesetLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.SglPrehungHandlesetLabel.Location = new System.Drawing.Point(10, 47);
            this.SglPrehungHandlesetLabel.Name = "SglPrehungHandlesetLabel";
            this.SglPrehungHandlesetLabel.Size = new System.Drawing.Size(160, 24);
            this.SglPrehungHandlesetLabel.Text = "Lockset Bore:";
            // 
            // SinglePrehungLocksetOptionsComboBox
            // 
            this.SinglePrehungLocksetOptionsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SinglePrehungLocksetOptionsComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.SinglePrehungLocksetOptionsComboBox.FormattingEnabled = true;
            this.SinglePrehungLocksetOptionsComboBox.Location = new System.Drawing.Point(175, 44);
            this.SinglePrehungLocksetOptionsComboBox.Name = "SinglePrehungLocksetOptionsComboBox";
            this.SinglePrehungLocksetOptionsComboBox.Size = new System.Drawing.Size(205, 26);
            this.SinglePrehungLocksetOptionsComboBox.TabIndex = 1;
            this.SinglePrehungLocksetOptionsComboBox.SelectedIndexChanged += new System.EventHandler(this.SinglePrehungLocksetOptionsComboBox_SelectedIndexChanged);
            // 
            // SinglePrehungThicknessLabel
            // 
            this.SinglePrehungThicknessLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.SinglePrehungThicknessLabel.Location = new System.Drawing.Point(10, 79);
            this.SinglePrehungThicknessLabel.Name = "SinglePrehungThicknessLabel";
            this.SinglePrehungThicknessLabel.Size = new System.Drawing.Size(160, 24);
            this.SinglePrehungThicknessLabel.Text = "Thickness:";
            // 
            // SinglePrehungThicknessComboBox
            // 
            this.SinglePrehungThicknessComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SinglePrehungThicknessComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.SinglePrehungThicknessComboBox.FormattingEnabled = true;
            this.SinglePrehungThicknessComboBox.Location = new System.Drawing.Point(175, 76);
            this.SinglePrehungThicknessComboBox.Name = "SinglePrehungThicknessComboBox";
            this.SinglePrehungThicknessComboBox.Size = new System.Drawing.Size(205, 26);
            this.SinglePrehungThicknessComboBox.TabIndex = 2;
            this.SinglePrehungThicknessComboBox.SelectedIndexChanged += new System.EventHandler(this.SinglePrehungThicknessComboBox_SelectedIndexChanged);
            // 
            // SinglePrehungQuantityLabel
            // 
            this.SinglePrehungQuantityLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.SinglePrehungQuantityLabel.Location = new System.Drawing.Point(10, 111);
            this.SinglePrehungQuantityLabel.Name = "SinglePrehungQuantityLabel";
            this.SinglePrehungQuantityLabel.Size = new System.Drawing.Size(160, 24);
            this.SinglePrehungQuantityLabel.Text = "Hinges:";
            // 
            // SinglePrehungHingeQuantityComboBox
            // 
            this.SinglePrehungHingeQuantityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SinglePrehungHingeQuantityComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.SinglePrehungHingeQuantityComboBox.FormattingEnabled = true;
            this.SinglePrehungHingeQuantityComboBox.Location = new System.Drawing.Point(175, 108);
            this.SinglePrehungHingeQuantityComboBox.Name = "SinglePrehungHingeQuantityComboBox";
            this.SinglePrehungHingeQuantityComboBox.Size = new System.Drawing.Size(205, 26);
            this.SinglePrehungHingeQuantityComboBox.TabIndex = 3;
            this.SinglePrehungHingeQuantityComboBox.SelectedIndexChanged += new System.EventHandler(this.SinglePrehungHingeQuantityComboBox_SelectedIndexChanged);
            // 
            // SglPrehungSizeLabel
            // 
            this.SglPrehungSizeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.SglPrehungSizeLabel.Location = new System.Drawing.Point(10, 143);
            this.SglPrehungSizeLabel.Name = "SglPrehungSizeLabel";
            this.SglPrehungSizeLabel.Size = new System.Drawing.Size(160, 24);
            this.SglPrehungSizeLabel.Text = "Hinge Size:";
            // 
            // SinglePrehungHingeSizeComboBox
            // 
            this.SinglePrehungHingeSizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SinglePrehungHingeSizeComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.SinglePrehungHingeSizeComboBox.FormattingEnabled = true;
            this.SinglePrehungHingeSizeComboBox.Location = new System.Drawing.Point(175, 140);
            this.SinglePrehungHingeSizeComboBox.Name = "SinglePrehungHingeSizeComboBox";
            this.SinglePrehungHingeSizeComboBox.Size = new System.Drawing.Size(205, 26);
            this.SinglePrehungHingeSizeComboBox.TabIndex = 4;
            this.SinglePrehungHingeSizeComboBox.SelectedIndexChanged += new System.EventHandler(this.SinglePrehungHingeSizeComboBox_SelectedIndexChanged);
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.label18.Location = new System.Drawing.Point(10, 175);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(160, 24);
            this.label18.Text = "Hinge Radius:";
            // 
            // SinglePrehungHingeRadiusComboBox
            // 
            this.SinglePrehungHingeRadiusComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SinglePrehungHingeRadiusComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.SinglePrehungHingeRadiusComboBox.FormattingEnabled = true;
            this.SinglePrehungHingeRadiusComboBox.Location = new System.Drawing.Point(175, 172);
            this.SinglePrehungHingeRadiusComboBox.Name = "SinglePrehungHingeRadiusComboBox";
            this.SinglePrehungHingeRadiusComboBox.Size = new System.Drawing.Size(205, 26);
            this.SinglePrehungHingeRadiusComboBox.TabIndex = 5;
            this.SinglePrehungHingeRadiusComboBox.SelectedIndexChanged += new System.EventHandler(this.SinglePrehungHingeRadiusComboBox_SelectedIndexChanged);
            // 
            // SglPrehungDoorStopLabel
            // 
            this.SglPrehungDoorStopLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.SglPrehungDoorStopLabel.Location = new System.Drawing.Point(10, 207);
            this.SglPrehungDoorStopLabel.Name = "SglPrehungDoorStopLabel";
            this.SglPrehungDoorStopLabel.Size = new System.Drawing.Size(160, 24);
            this.SglPrehungDoorStopLabel.Text = "Door Stop:";
            // 
            // SinglePrehungDoorStopComboBox
            // 
            this.SinglePrehungDoorStopComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SinglePrehungDoorStopComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.SinglePrehungDoorStopComboBox.FormattingEnabled = true;
            this.SinglePrehungDoorStopComboBox.Location = new System.Drawing.Point(175, 204);
            this.SinglePrehungDoorStopComboBox.Name = "SinglePrehungDoorStopComboBox";
            this.SinglePrehungDoorStopComboBox.Size = new System.Drawing.Size(205, 26);
            this.SinglePrehungDoorStopComboBox.TabIndex = 6;
            this.SinglePrehungDoorStopComboBox.SelectedIndexChanged += new System.EventHandler(this.SinglePrehungDoorStopComboBox_SelectedIndexChanged);
            // 
            // SglPrehungJambTypeLabel
            // 
            this.SglPrehungJambTypeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.SglPrehungJambTypeLabel.Location = new System.Drawing.Point(10, 239);
            this.SglPrehungJambTypeLabel.Name = "SglPrehungJambTypeLabel";
            this.SglPrehungJambTypeLabel.Size = new System.Drawing.Size(160, 24);
            this.SglPrehungJambTypeLabel.Text = "Jamb Type:";
            // 
            // SinglePrehungJambTypeComboBox
            // 
            this.SinglePrehungJambTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SinglePrehungJambTypeComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.SinglePrehungJambTypeComboBox.FormattingEnabled = true;
            this.SinglePrehungJambTypeComboBox.Location = new System.Drawing.Point(175, 236);
            this.SinglePrehungJambTypeComboBox.Name = "SinglePrehungJambTypeComboBox";
            this.SinglePrehungJambTypeComboBox.Size = new System.Drawing.Size(205, 26);
            this.SinglePrehungJambTypeComboBox.TabIndex = 7;
            this.SinglePrehungJambTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.SinglePrehungJambTypeComboBox_SelectedIndexChanged);
            // 
            // SglPrehungJambWidthLabel
            // 
            this.SglPrehungJambWidthLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.SglPrehungJambWidthLabel.Location = new System.Drawing.Point(10, 271);
            this.SglPrehungJambWidthLabel.Name = "SglPrehungJambWidthLabel";
            this.SglPrehungJambWidthLabel.Size = new System.Drawing.Size(160, 24);
            this.SglPrehungJambWidthLabel.Text = "Jamb Width:";
            // 
            // SinglePrehungJambWidthTextBox
            // 
            this.SinglePrehungJambWidthTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.SinglePrehungJambWidthTextBox.Location = new System.Drawing.Point(175, 268);
            this.SinglePrehungJambWidthTextBox.Name = "SinglePrehungJambWidthTextBox";
            this.SinglePrehungJambWidthTextBox.Size = new System.Drawing.Size(205, 26);
            this.SinglePrehungJambWidthTextBox.TabIndex = 8;
            this.SinglePrehungJambWidthTextBox.Leave += new System.EventHandler(this.SinglePrehungJambWidthTextBox_Leave);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.label2.Location = new System.Drawing.Point(10, 303);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(160, 24);
            this.label2.Text = "Open Direction:";
            // 
            // SinglePrehungOpenDirectionComboBox
            // 
            this.SinglePrehungOpenDirectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SinglePrehungOpenDirectionComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.SinglePrehungOpenDirectionComboBox.FormattingEnabled = true;
            this.SinglePrehungOpenDirectionComboBox.Location = new System.Drawing.Point(175, 300);
            this.SinglePrehungOpenDirectionComboBox.Name = "SinglePrehungOpenDirectionComboBox";
            this.SinglePrehungOpenDirectionComboBox.Size = new System.Drawing.Size(205, 26);
            this.SinglePrehungOpenDirectionComboBox.TabIndex = 9;
            this.SinglePrehungOpenDirectionComboBox.SelectedIndexChanged += new System.EventHandler(this.SinglePrehungOpenDirectionComboBox_SelectedIndexChanged);
            // 
            // SillFinishLabel
            // 
            this.SillFinishLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.SillFinishLabel.Location = new System.Drawing.Point(10, 335);
            this.SillFinishLabel.Name = "SillFinishLabel";
            this.SillFinishLabel.Size = new System.Drawing.Size(160, 24);
            this.SillFinishLabel.Text = "Sill Finish:";
            // 
            // SinglePrehungSillFinishComboBox
            // 
            this.SinglePrehungSillFinishComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SinglePrehungSillFinishComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.SinglePrehungSillFinishComboBox.FormattingEnabled = true;
            this.SinglePrehungSillFinishComboBox.Location = new System.Drawing.Point(175, 332);
            this.SinglePrehungSillFinishComboBox.Name = "SinglePrehungSillFinishComboBox";
            this.SinglePrehungSillFinishComboBox.Size = new System.Drawing.Size(205, 26);
            this.SinglePrehungSillFinishComboBox.TabIndex = 10;
            this.SinglePrehungSillFinishComboBox.SelectedIndexChanged += new System.EventHandler(this.SinglePrehungSillFinishComboBox_SelectedIndexChanged);
            // 
            // WeatherStripLabel
            // 
            this.WeatherStripLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.WeatherStripLabel.Location = new System.Drawing.Point(10, 367);
            this.WeatherStripLabel.Name = "WeatherStripLabel";
            this.WeatherStripLabel.Size = new System.Drawing.Size(160, 24);
            this.WeatherStripLabel.Text = "Weather Strip:";
            // 
            // SinglePrehungWeatherStripComboBox
            // 
            this.SinglePrehungWeatherStripComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SinglePrehungWeatherStripComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.SinglePrehungWeatherStripComboBox.FormattingEnabled = true;
            this.SinglePrehungWeatherStripComboBox.Location = new System.Drawing.Point(175, 364);
            this.SinglePrehungWeatherStripComboBox.Name = "SinglePrehungWeatherStripComboBox";
            this.SinglePrehungWeatherStripComboBox.Size = new System.Drawing.Size(205, 26);
            this.SinglePrehungWeatherStripComboBox.TabIndex = 11;
            this.SinglePrehungWeatherStripComboBox.SelectedIndexChanged += new System.EventHandler(this.SinglePrehungWeatherStripComboBox_SelectedIndexChanged);
            // 
            // SinglePrehungMirrorSideLabel
            // 
            this.SinglePrehungMirrorSideLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.SinglePrehungMirrorSideLabel.Location = new System.Drawing.Point(10, 399);
            this.SinglePrehungMirrorSideLabel.Name = "SinglePrehungMirrorSideLabel";
            this.SinglePrehungMirrorSideLabel.Size = new System.Drawing.Size(160, 24);
            this.SinglePrehungMirrorSideLabel.Text = "Mirror Side:";
            this.SinglePrehungMirrorSideLabel.Visible = false;
            // 
            // SinglePrehungMirrorSideComboBox
            // 
            this.SinglePrehungMirrorSideComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SinglePrehungMirrorSideComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.SinglePrehungMirrorSideComboBox.FormattingEnabled = true;
            this.SinglePrehungMirrorSideComboBox.Location = new System.Drawing.Point(175, 396);
            this.SinglePrehungMirrorSideComboBox.Name = "SinglePrehungMirrorSideComboBox";
            this.SinglePrehungMirrorSideComboBox.Size = new System.Drawing.Size(205, 26);
            this.SinglePrehungMirrorSideComboBox.TabIndex = 12;
            this.SinglePrehungMirrorSideComboBox.Visible = false;
            this.SinglePrehungMirrorSideComboBox.SelectedIndexChanged += new System.EventHandler(this.SinglePrehungMirrorSideComboBox_SelectedIndexChanged);
            // 
            // SglPrePaintJambCheckBox
            // 
            this.SglPrePaintJambCheckBox.AutoSize = true;
            this.SglPrePaintJambCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.SglPrePaintJambCheckBox.Location = new System.Drawing.Point(10, 430);
            this.SglPrePaintJambCheckBox.Name = "SglPrePaintJambCheckBox";
            this.SglPrePaintJambCheckBox.Size = new System.Drawing.Size(180, 22);
            this.SglPrePaintJambCheckBox.TabIndex = 13;
            this.SglPrePaintJambCheckBox.Text = "Paint Jamb";
            this.SglPrePaintJambCheckBox.UseVisualStyleBackColor = true;
            this.SglPrePaintJambCheckBox.CheckedChanged += new System.EventHandler(this.SglPrePaintJambCheckBox_CheckedChanged);
            // 
            // DoublePrehungOptionsPanel
            // 
            this.DoublePrehungOptionsPanel.Controls.Add(this.DoublePrehungActiveSwingLabel);
            this.DoublePrehungOptionsPanel.Controls.Add(this.DoublePrehungSwingComboBox);
            this.DoublePrehungOptionsPanel.Controls.Add(this.DoublePrehungHandlesetLabel);
            this.DoublePrehungOptionsPanel.Controls.Add(this.DoublePrehungLocksetComboBox);
            this.DoublePrehungOptionsPanel.Controls.Add(this.DoublePrehungThicknessLabel);
            this.DoublePrehungOptionsPanel.Controls.Add(this.DoublePrehungThicknessComboBox);
            this.DoublePrehungOptionsPanel.Controls.Add(this.label35);
            this.DoublePrehungOptionsPanel.Controls.Add(this.DoublePrehungHingeQuantityComboBox);
            this.DoublePrehungOptionsPanel.Controls.Add(this.DoublePrehungSizeLabel);
            this.DoublePrehungOptionsPanel.Controls.Add(this.DoublePrehungHingeSizeComboBox);
            this.DoublePrehungOptionsPanel.Controls.Add(this.DoublePrehungRadiusLabel);
            this.DoublePrehungOptionsPanel.Controls.Add(this.DoublePrehungHingeRadiusComboBox);
            this.DoublePrehungOptionsPanel.Controls.Add(this.DoublePrehungDoorStopLabel);
            this.DoublePrehungOptionsPanel.Controls.Add(this.DoublePrehungDoorStopComboBox);
            this.DoublePrehungOptionsPanel.Controls.Add(this.PrehungJambTypeLabel);
            this.DoublePrehungOptionsPanel.Controls.Add(this.DoublePrehungJambTypeComboBox);
            this.DoublePrehungOptionsPanel.Controls.Add(this.DoublePrehungJambWidthLabel);
            this.DoublePrehungOptionsPanel.Controls.Add(this.DoublePrehungJambWidthTextBox);
            this.DoublePrehungOptionsPanel.Controls.Add(this.label3);
            this.DoublePrehungOptionsPanel.Controls.Add(this.DoublePrehungOpenDirectionComboBox);
            this.DoublePrehungOptionsPanel.Controls.Add(this.label5);
            this.DoublePrehungOptionsPanel.Controls.Add(this.DoublePrehungSillFinishComboBox);
            this.DoublePrehungOptionsPanel.Controls.Add(this.label4);
            this.DoublePrehungOptionsPanel.Controls.Add(this.DoublePrehungWeatherStripComboBox);
            this.DoublePrehungOptionsPanel.Controls.Add(this.DoublePrehungMirrorSideLabel);
            this.DoublePrehungOptionsPanel.Controls.Add(this.DoublePrehungMirrorSideComboBox);
            this.DoublePrehungOptionsPanel.Controls.Add(this.DoublePrehungAstragalCheckBox);
            this.DoublePrehungOptionsPanel.Controls.Add(this.DoublePrehungMortiseBoltsCheckBox);
            this.DoublePrehungOptionsPanel.Controls.Add(this.DoublePrehungBallcatchesCheckBox);
            this.DoublePrehungOptionsPanel.Controls.Add(this.DblPrePaintJambCheckBox);
            this.DoublePrehungOptionsPanel.Location = new System.Drawing.Point(325, 170);
            this.DoublePrehungOptionsPanel.Name = "DoublePrehungOptionsPanel";
            this.DoublePrehungOptionsPanel.Size = new System.Drawing.Size(395, 480);
            this.DoublePrehungOptionsPanel.TabIndex = 10;
            this.DoublePrehungOptionsPanel.Visible = false;
            // 
            // DoublePrehungActiveSwingLabel
            // 
            this.DoublePrehungActiveSwingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoublePrehungActiveSwingLabel.Location = new System.Drawing.Point(10, 15);
            this.DoublePrehungActiveSwingLabel.Name = "DoublePrehungActiveSwingLabel";
            this.DoublePrehungActiveSwingLabel.Size = new System.Drawing.Size(160, 24);
            this.DoublePrehungActiveSwingLabel.Text = "Active Door:";
            // 
            // DoublePrehungSwingComboBox
            // 
            this.DoublePrehungSwingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DoublePrehungSwingComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoublePrehungSwingComboBox.FormattingEnabled = true;
            this.DoublePrehungSwingComboBox.Location = new System.Drawing.Point(175, 12);
            this.DoublePrehungSwingComboBox.Name = "DoublePrehungSwingComboBox";
            this.DoublePrehungSwingComboBox.Size = new System.Drawing.Size(205, 26);
            this.DoublePrehungSwingComboBox.TabIndex = 0;
            this.DoublePrehungSwingComboBox.SelectedIndexChanged += new System.EventHandler(this.DoublePrehungSwingComboBox_SelectedIndexChanged);
            // 
            // DoublePrehungHandlesetLabel
            // 
            this.DoublePrehungHandlesetLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoublePrehungHandlesetLabel.Location = new System.Drawing.Point(10, 47);
            this.DoublePrehungHandlesetLabel.Name = "DoublePrehungHandlesetLabel";
            this.DoublePrehungHandlesetLabel.Size = new System.Drawing.Size(160, 24);
            this.DoublePrehungHandlesetLabel.Text = "Lockset Bore:";
            // 
            // DoublePrehungLocksetComboBox
            // 
            this.DoublePrehungLocksetComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DoublePrehungLocksetComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoublePrehungLocksetComboBox.FormattingEnabled = true;
            this.DoublePrehungLocksetComboBox.Location = new System.Drawing.Point(175, 44);
            this.DoublePrehungLocksetComboBox.Name = "DoublePrehungLocksetComboBox";
            this.DoublePrehungLocksetComboBox.Size = new System.Drawing.Size(205, 26);
            this.DoublePrehungLocksetComboBox.TabIndex = 1;
            this.DoublePrehungLocksetComboBox.SelectedIndexChanged += new System.EventHandler(this.DoublePrehungLocksetComboBox_SelectedIndexChanged);
            // 
            // DoublePrehungThicknessLabel
            // 
            this.DoublePrehungThicknessLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoublePrehungThicknessLabel.Location = new System.Drawing.Point(10, 79);
            this.DoublePrehungThicknessLabel.Name = "DoublePrehungThicknessLabel";
            this.DoublePrehungThicknessLabel.Size = new System.Drawing.Size(160, 24);
            this.DoublePrehungThicknessLabel.Text = "Thickness:";
            // 
            // DoublePrehungThicknessComboBox
            // 
            this.DoublePrehungThicknessComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DoublePrehungThicknessComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoublePrehungThicknessComboBox.FormattingEnabled = true;
            this.DoublePrehungThicknessComboBox.Location = new System.Drawing.Point(175, 76);
            this.DoublePrehungThicknessComboBox.Name = "DoublePrehungThicknessComboBox";
            this.DoublePrehungThicknessComboBox.Size = new System.Drawing.Size(205, 26);
            this.DoublePrehungThicknessComboBox.TabIndex = 2;
            this.DoublePrehungThicknessComboBox.SelectedIndexChanged += new System.EventHandler(this.DoublePrehungThicknessComboBox_SelectedIndexChanged);
            // 
            // label35
            // 
            this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.label35.Location = new System.Drawing.Point(10, 111);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(160, 24);
            this.label35.Text = "Hinges per Door:";
            // 
            // DoublePrehungHingeQuantityComboBox
            // 
            this.DoublePrehungHingeQuantityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DoublePrehungHingeQuantityComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoublePrehungHingeQuantityComboBox.FormattingEnabled = true;
            this.DoublePrehungHingeQuantityComboBox.Location = new System.Drawing.Point(175, 108);
            this.DoublePrehungHingeQuantityComboBox.Name = "DoublePrehungHingeQuantityComboBox";
            this.DoublePrehungHingeQuantityComboBox.Size = new System.Drawing.Size(205, 26);
            this.DoublePrehungHingeQuantityComboBox.TabIndex = 3;
            this.DoublePrehungHingeQuantityComboBox.SelectedIndexChanged += new System.EventHandler(this.DoublePrehungHingeQuantityComboBox_SelectedIndexChanged);
            // 
            // DoublePrehungSizeLabel
            // 
            this.DoublePrehungSizeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoublePrehungSizeLabel.Location = new System.Drawing.Point(10, 143);
            this.DoublePrehungSizeLabel.Name = "DoublePrehungSizeLabel";
            this.DoublePrehungSizeLabel.Size = new System.Drawing.Size(160, 24);
            this.DoublePrehungSizeLabel.Text = "Hinge Size:";
            // 
            // DoublePrehungHingeSizeComboBox
            // 
            this.DoublePrehungHingeSizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DoublePrehungHingeSizeComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoublePrehungHingeSizeComboBox.FormattingEnabled = true;
            this.DoublePrehungHingeSizeComboBox.Location = new System.Drawing.Point(175, 140);
            this.DoublePrehungHingeSizeComboBox.Name = "DoublePrehungHingeSizeComboBox";
            this.DoublePrehungHingeSizeComboBox.Size = new System.Drawing.Size(205, 26);
            this.DoublePrehungHingeSizeComboBox.TabIndex = 4;
            this.DoublePrehungHingeSizeComboBox.SelectedIndexChanged += new System.EventHandler(this.DoublePrehungHingeSizeComboBox_SelectedIndexChanged);
            // 
            // DoublePrehungRadiusLabel
            // 
            this.DoublePrehungRadiusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoublePrehungRadiusLabel.Location = new System.Drawing.Point(10, 175);
            this.DoublePrehungRadiusLabel.Name = "DoublePrehungRadiusLabel";
            this.DoublePrehungRadiusLabel.Size = new System.Drawing.Size(160, 24);
            this.DoublePrehungRadiusLabel.Text = "Hinge Radius:";
            // 
            // DoublePrehungHingeRadiusComboBox
            // 
            this.DoublePrehungHingeRadiusComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DoublePrehungHingeRadiusComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoublePrehungHingeRadiusComboBox.FormattingEnabled = true;
            this.DoublePrehungHingeRadiusComboBox.Location = new System.Drawing.Point(175, 172);
            this.DoublePrehungHingeRadiusComboBox.Name = "DoublePrehungHingeRadiusComboBox";
            this.DoublePrehungHingeRadiusComboBox.Size = new System.Drawing.Size(205, 26);
            this.DoublePrehungHingeRadiusComboBox.TabIndex = 5;
            this.DoublePrehungHingeRadiusComboBox.SelectedIndexChanged += new System.EventHandler(this.DoublePrehungHingeRadiusComboBox_SelectedIndexChanged);
            // 
            // DoublePrehungDoorStopLabel
            // 
            this.DoublePrehungDoorStopLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoublePrehungDoorStopLabel.Location = new System.Drawing.Point(10, 207);
            this.DoublePrehungDoorStopLabel.Name = "DoublePrehungDoorStopLabel";
            this.DoublePrehungDoorStopLabel.Size = new System.Drawing.Size(160, 24);
            this.DoublePrehungDoorStopLabel.Text = "Door Stop:";
            // 
            // DoublePrehungDoorStopComboBox
            // 
            this.DoublePrehungDoorStopComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DoublePrehungDoorStopComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoublePrehungDoorStopComboBox.FormattingEnabled = true;
            this.DoublePrehungDoorStopComboBox.Location = new System.Drawing.Point(175, 204);
            this.DoublePrehungDoorStopComboBox.Name = "DoublePrehungDoorStopComboBox";
            this.DoublePrehungDoorStopComboBox.Size = new System.Drawing.Size(205, 26);
            this.DoublePrehungDoorStopComboBox.TabIndex = 6;
            this.DoublePrehungDoorStopComboBox.SelectedIndexChanged += new System.EventHandler(this.DoublePrehungDoorStopComboBox_SelectedIndexChanged);
            // 
            // PrehungJambTypeLabel
            // 
            this.PrehungJambTypeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.PrehungJambTypeLabel.Location = new System.Drawing.Point(10, 239);
            this.PrehungJambTypeLabel.Name = "PrehungJambTypeLabel";
            this.PrehungJambTypeLabel.Size = new System.Drawing.Size(160, 24);
            this.PrehungJambTypeLabel.Text = "Jamb Type:";
            // 
            // DoublePrehungJambTypeComboBox
            // 
            this.DoublePrehungJambTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DoublePrehungJambTypeComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoublePrehungJambTypeComboBox.FormattingEnabled = true;
            this.DoublePrehungJambTypeComboBox.Location = new System.Drawing.Point(175, 236);
            this.DoublePrehungJambTypeComboBox.Name = "DoublePrehungJambTypeComboBox";
            this.DoublePrehungJambTypeComboBox.Size = new System.Drawing.Size(205, 26);
            this.DoublePrehungJambTypeComboBox.TabIndex = 7;
            this.DoublePrehungJambTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.DoublePrehungJambTypeComboBox_SelectedIndexChanged);
            // 
            // DoublePrehungJambWidthLabel
            // 
            this.DoublePrehungJambWidthLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoublePrehungJambWidthLabel.Location = new System.Drawing.Point(10, 271);
            this.DoublePrehungJambWidthLabel.Name = "DoublePrehungJambWidthLabel";
            this.DoublePrehungJambWidthLabel.Size = new System.Drawing.Size(160, 24);
            this.DoublePrehungJambWidthLabel.Text = "Jamb Width:";
            // 
            // DoublePrehungJambWidthTextBox
            // 
            this.DoublePrehungJambWidthTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoublePrehungJambWidthTextBox.Location = new System.Drawing.Point(175, 268);
            this.DoublePrehungJambWidthTextBox.Name = "DoublePrehungJambWidthTextBox";
            this.DoublePrehungJambWidthTextBox.Size = new System.Drawing.Size(205, 26);
            this.DoublePrehungJambWidthTextBox.TabIndex = 8;
            this.DoublePrehungJambWidthTextBox.Leave += new System.EventHandler(this.DoublePrehungJambWidthTextBox_Leave);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.label3.Location = new System.Drawing.Point(10, 303);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(160, 24);
            this.label3.Text = "Open Direction:";
            // 
            // DoublePrehungOpenDirectionComboBox
            // 
            this.DoublePrehungOpenDirectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DoublePrehungOpenDirectionComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoublePrehungOpenDirectionComboBox.FormattingEnabled = true;
            this.DoublePrehungOpenDirectionComboBox.Location = new System.Drawing.Point(175, 300);
            this.DoublePrehungOpenDirectionComboBox.Name = "DoublePrehungOpenDirectionComboBox";
            this.DoublePrehungOpenDirectionComboBox.Size = new System.Drawing.Size(205, 26);
            this.DoublePrehungOpenDirectionComboBox.TabIndex = 9;
            this.DoublePrehungOpenDirectionComboBox.SelectedIndexChanged += new System.EventHandler(this.DoublePrehungOpenDirectionComboBox_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.label5.Location = new System.Drawing.Point(10, 335);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(160, 24);
            this.label5.Text = "Sill Finish:";
            // 
            // DoublePrehungSillFinishComboBox
            // 
            this.DoublePrehungSillFinishComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DoublePrehungSillFinishComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoublePrehungSillFinishComboBox.FormattingEnabled = true;
            this.DoublePrehungSillFinishComboBox.Location = new System.Drawing.Point(175, 332);
            this.DoublePrehungSillFinishComboBox.Name = "DoublePrehungSillFinishComboBox";
            this.DoublePrehungSillFinishComboBox.Size = new System.Drawing.Size(205, 26);
            this.DoublePrehungSillFinishComboBox.TabIndex = 10;
            this.DoublePrehungSillFinishComboBox.SelectedIndexChanged += new System.EventHandler(this.DoublePrehungSillFinishComboBox_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.label4.Location = new System.Drawing.Point(10, 367);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(160, 24);
            this.label4.Text = "Weather Strip:";
            // 
            // DoublePrehungWeatherStripComboBox
            // 
            this.DoublePrehungWeatherStripComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DoublePrehungWeatherStripComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoublePrehungWeatherStripComboBox.FormattingEnabled = true;
            this.DoublePrehungWeatherStripComboBox.Location = new System.Drawing.Point(175, 364);
            this.DoublePrehungWeatherStripComboBox.Name = "DoublePrehungWeatherStripComboBox";
            this.DoublePrehungWeatherStripComboBox.Size = new System.Drawing.Size(205, 26);
            this.DoublePrehungWeatherStripComboBox.TabIndex = 11;
            this.DoublePrehungWeatherStripComboBox.SelectedIndexChanged += new System.EventHandler(this.DoublePrehungWeatherStripComboBox_SelectedIndexChanged);
            // 
            // DoublePrehungMirrorSideLabel
            // 
            this.DoublePrehungMirrorSideLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoublePrehungMirrorSideLabel.Location = new System.Drawing.Point(10, 399);
            this.DoublePrehungMirrorSideLabel.Name = "DoublePrehungMirrorSideLabel";
            this.DoublePrehungMirrorSideLabel.Size = new System.Drawing.Size(160, 24);
            this.DoublePrehungMirrorSideLabel.Text = "Mirror Side:";
            this.DoublePrehungMirrorSideLabel.Visible = false;
            // 
            // DoublePrehungMirrorSideComboBox
            // 
            this.DoublePrehungMirrorSideComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DoublePrehungMirrorSideComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoublePrehungMirrorSideComboBox.FormattingEnabled = true;
            this.DoublePrehungMirrorSideComboBox.Location = new System.Drawing.Point(175, 396);
            this.DoublePrehungMirrorSideComboBox.Name = "DoublePrehungMirrorSideComboBox";
            this.DoublePrehungMirrorSideComboBox.Size = new System.Drawing.Size(205, 26);
            this.DoublePrehungMirrorSideComboBox.TabIndex = 12;
            this.DoublePrehungMirrorSideComboBox.Visible = false;
            this.DoublePrehungMirrorSideComboBox.SelectedIndexChanged += new System.EventHandler(this.DoublePrehungMirrorSideComboBox_SelectedIndexChanged);
            // 
            // DoublePrehungAstragalCheckBox
            // 
            this.DoublePrehungAstragalCheckBox.AutoSize = true;
            this.DoublePrehungAstragalCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoublePrehungAstragalCheckBox.Location = new System.Drawing.Point(10, 430);
            this.DoublePrehungAstragalCheckBox.Name = "DoublePrehungAstragalCheckBox";
            this.DoublePrehungAstragalCheckBox.Size = new System.Drawing.Size(180, 22);
            this.DoublePrehungAstragalCheckBox.TabIndex = 13;
            this.DoublePrehungAstragalCheckBox.Text = "T-Astragal";
            this.DoublePrehungAstragalCheckBox.UseVisualStyleBackColor = true;
            this.DoublePrehungAstragalCheckBox.CheckedChanged += new System.EventHandler(this.DoublePrehungAstragalCheckBox_CheckedChanged);
            // 
            // DoublePrehungMortiseBoltsCheckBox
            // 
            this.DoublePrehungMortiseBoltsCheckBox.AutoSize = true;
            this.DoublePrehungMortiseBoltsCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoublePrehungMortiseBoltsCheckBox.Location = new System.Drawing.Point(200, 430);
            this.DoublePrehungMortiseBoltsCheckBox.Name = "DoublePrehungMortiseBoltsCheckBox";
            this.DoublePrehungMortiseBoltsCheckBox.Size = new System.Drawing.Size(180, 22);
            this.DoublePrehungMortiseBoltsCheckBox.TabIndex = 14;
            this.DoublePrehungMortiseBoltsCheckBox.Text = "Mortise Bolts";
            this.DoublePrehungMortiseBoltsCheckBox.UseVisualStyleBackColor = true;
            this.DoublePrehungMortiseBoltsCheckBox.CheckedChanged += new System.EventHandler(this.DoublePrehungMortiseBoltsCheckBox_CheckedChanged);
            // 
            // DoublePrehungBallcatchesCheckBox
            // 
            this.DoublePrehungBallcatchesCheckBox.AutoSize = true;
            this.DoublePrehungBallcatchesCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DoublePrehungBallcatchesCheckBox.Location = new System.Drawing.Point(10, 462);
            this.DoublePrehungBallcatchesCheckBox.Name = "DoublePrehungBallcatchesCheckBox";
            this.DoublePrehungBallcatchesCheckBox.Size = new System.Drawing.Size(180, 22);
            this.DoublePrehungBallcatchesCheckBox.TabIndex = 15;
            this.DoublePrehungBallcatchesCheckBox.Text = "Ball Catches";
            this.DoublePrehungBallcatchesCheckBox.UseVisualStyleBackColor = true;
            this.DoublePrehungBallcatchesCheckBox.CheckedChanged += new System.EventHandler(this.DoublePrehungBallcatchesCheckBox_CheckedChanged);
            // 
            // DblPrePaintJambCheckBox
            // 
            this.DblPrePaintJambCheckBox.AutoSize = true;
            this.DblPrePaintJambCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.DblPrePaintJambCheckBox.Location = new System.Drawing.Point(200, 462);
            this.DblPrePaintJambCheckBox.Name = "DblPrePaintJambCheckBox";
            this.DblPrePaintJambCheckBox.Size = new System.Drawing.Size(180, 22);
            this.DblPrePaintJambCheckBox.TabIndex = 16;
            this.DblPrePaintJambCheckBox.Text = "Paint Jamb";
            this.DblPrePaintJambCheckBox.UseVisualStyleBackColor = true;
            this.DblPrePaintJambCheckBox.CheckedChanged += new System.EventHandler(this.DblPrePaintJambCheckBox_CheckedChanged);
            // 
            // SingleExteriorPrehungOptionsPanel
            // 
            this.SingleExteriorPrehungOptionsPanel.Controls.Add(this.label42);
            this.SingleExteriorPrehungOptionsPanel.Controls.Add(this.SingleExtPrehungSwingComboBox);
            this.SingleExteriorPrehungOptionsPanel.Controls.Add(this.SingleExtPrehungSwingDirectionLabel);
            this.SingleExteriorPrehungOptionsPanel.Controls.Add(this.SingleExtPrehungSwingDirectionComboBox);
            this.SingleExteriorPrehungOptionsPanel.Controls.Add(this.label40);
            this.SingleExteriorPrehungOptionsPanel.Controls.Add(this.SingleExtPrehungHandleOptionsComboBox);
            this.SingleExteriorPrehungOptionsPanel.Controls.Add(this.label44);
            this.SingleExteriorPrehungOptionsPanel.Controls.Add(this.SingleExtPrehungThicknessComboBox);
            this.SingleExteriorPrehungOptionsPanel.Controls.Add(this.label43);
            this.SingleExteriorPrehungOptionsPanel.Controls.Add(this.SingleExtPrehungHingeQuantityComboBox);
            this.SingleExteriorPrehungOptionsPanel.Controls.Add(this.label41);
            this.SingleExteriorPrehungOptionsPanel.Controls.Add(this.SingleExtPrehungHingeSizeComboBox);
            this.SingleExteriorPrehungOptionsPanel.Controls.Add(this.SingleExtPrehungRadiusLabel);
            this.SingleExteriorPrehungOptionsPanel.Controls.Add(this.SingleExtPrehungHingeRadiusComboBox);
            this.SingleExteriorPrehungOptionsPanel.Controls.Add(this.label25);
            this.SingleExteriorPrehungOptionsPanel.Controls.Add(this.SingleExtPrehungJambTypeComboBox);
            this.SingleExteriorPrehungOptionsPanel.Controls.Add(this.SingleExtPrehungJambWidthLabel);
            this.SingleExteriorPrehungOptionsPanel.Controls.Add(this.SingleExtPrehungJambWidthComboBox);
            this.SingleExteriorPrehungOptionsPanel.Location = new System.Drawing.Point(325, 170);
            this.SingleExteriorPrehungOptionsPanel.Name = "SingleExteriorPrehungOptionsPanel";
            this.SingleExteriorPrehungOptionsPanel.Size = new System.Drawing.Size(395, 300);
            this.SingleExteriorPrehungOptionsPanel.TabIndex = 11;
            this.SingleExteriorPrehungOptionsPanel.Visible = false;
            // 
            // label42
            // 
            this.label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.label42.Location = new System.Drawing.Point(10, 15);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(160, 24);
            this.label42.Text = "Swing:";
            // 
            // SingleExtPrehungSwingComboBox
            // 
            this.SingleExtPrehungSwingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SingleExtPrehungSwingComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.SingleExtPrehungSwingComboBox.FormattingEnabled = true;
            this.SingleExtPrehungSwingComboBox.Location = new System.Drawing.Point(175, 12);
            this.SingleExtPrehungSwingComboBox.Name = "SingleExtPrehungSwingComboBox";
            this.SingleExtPrehungSwingComboBox.Size = new System.Drawing.Size(205, 26);
            this.SingleExtPrehungSwingComboBox.TabIndex = 0;
            this.SingleExtPrehungSwingComboBox.SelectedIndexChanged += new System.EventHandler(this.SingleExtPrehungSwingComboBox_SelectedIndexChanged);
            // 
            // SingleExtPrehungSwingDirectionLabel
            // 
            this.SingleExtPrehungSwingDirectionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.SingleExtPrehungSwingDirectionLabel.Location = new System.Drawing.Point(10, 47);
            this.SingleExtPrehungSwingDirectionLabel.Name = "SingleExtPrehungSwingDirectionLabel";
            this.SingleExtPrehungSwingDirectionLabel.Size = new System.Drawing.Size(160, 24);
            this.SingleExtPrehungSwingDirectionLabel.Text = "Swing Direction:";
            // 
            // SingleExtPrehungSwingDirectionComboBox
            // 
            this.SingleExtPrehungSwingDirectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SingleExtPrehungSwingDirectionComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.SingleExtPrehungSwingDirectionComboBox.FormattingEnabled = true;
            this.SingleExtPrehungSwingDirectionComboBox.Location = new System.Drawing.Point(175, 44);
            this.SingleExtPrehungSwingDirectionComboBox.Name = "SingleExtPrehungSwingDirectionComboBox";
            this.SingleExtPrehungSwingDirectionComboBox.Size = new System.Drawing.Size(205, 26);
            this.SingleExtPrehungSwingDirectionComboBox.TabIndex = 1;
            this.SingleExtPrehungSwingDirectionComboBox.SelectedIndexChanged += new System.EventHandler(this.SingleExtPrehungSwingDirectionComboBox_SelectedIndexChanged);
            // 
            // label40
            // 
            this.label40.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.label40.Location = new System.Drawing.Point(10, 79);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(160, 24);
            this.label40.Text = "Lockset Bore:";
            // 
            // SingleExtPrehungHandleOptionsComboBox
            // 
            this.SingleExtPrehungHandleOptionsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SingleExtPrehungHandleOptionsComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.SingleExtPrehungHandleOptionsComboBox.FormattingEnabled = true;
            this.SingleExtPrehungHandleOptionsComboBox.Location = new System.Drawing.Point(175, 76);
            this.SingleExtPrehungHandleOptionsComboBox.Name = "SingleExtPrehungHandleOptionsComboBox";
            this.SingleExtPrehungHandleOptionsComboBox.Size = new System.Drawing.Size(205, 26);
            this.SingleExtPrehungHandleOptionsComboBox.TabIndex = 2;
            this.SingleExtPrehungHandleOptionsComboBox.SelectedIndexChanged += new System.EventHandler(this.SingleExtPrehungHandleOptionsComboBox_SelectedIndexChanged);
            // 
            // label44
            // 
            this.label44.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.label44.Location = new System.Drawing.Point(10, 111);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(160, 24);
            this.label44.Text = "Thickness:";
            // 
            // SingleExtPrehungThicknessComboBox
            // 
            this.SingleExtPrehungThicknessComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SingleExtPrehungThicknessComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.SingleExtPrehungThicknessComboBox.FormattingEnabled = true;
            this.SingleExtPrehungThicknessComboBox.Location = new System.Drawing.Point(175, 108);
            this.SingleExtPrehungThicknessComboBox.Name = "SingleExtPrehungThicknessComboBox";
            this.SingleExtPrehungThicknessComboBox.Size = new System.Drawing.Size(205, 26);
            this.SingleExtPrehungThicknessComboBox.TabIndex = 3;
            this.SingleExtPrehungThicknessComboBox.SelectedIndexChanged += new System.EventHandler(this.SingleExtPrehungThicknessComboBox_SelectedIndexChanged);
            // 
            // label43
            // 
            this.label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.label43.Location = new System.Drawing.Point(10, 143);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(160, 24);
            this.label43.Text = "Hinges:";
            // 
            // SingleExtPrehungHingeQuantityComboBox
            // 
            this.SingleExtPrehungHingeQuantityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SingleExtPrehungHingeQuantityComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.SingleExtPrehungHingeQuantityComboBox.FormattingEnabled = true;
            this.SingleExtPrehungHingeQuantityComboBox.Location = new System.Drawing.Point(175, 140);
            this.SingleExtPrehungHingeQuantityComboBox.Name = "SingleExtPrehungHingeQuantityComboBox";
            this.SingleExtPrehungHingeQuantityComboBox.Size = new System.Drawing.Size(205, 26);
            this.SingleExtPrehungHingeQuantityComboBox.TabIndex = 4;
            this.SingleExtPrehungHingeQuantityComboBox.SelectedIndexChanged += new System.EventHandler(this.SingleExtPrehungHingeQuantityComboBox_SelectedIndexChanged);
            // 
            // label41
            // 
            this.label41.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.label41.Location = new System.Drawing.Point(10, 175);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(160, 24);
            this.label41.Text = "Hinge Size:";
            // 
            // SingleExtPrehungHingeSizeComboBox
            // 
            this.SingleExtPrehungHingeSizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SingleExtPrehungHingeSizeComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.SingleExtPrehungHingeSizeComboBox.FormattingEnabled = true;
            this.SingleExtPrehungHingeSizeComboBox.Location = new System.Drawing.Point(175, 172);
            this.SingleExtPrehungHingeSizeComboBox.Name = "SingleExtPrehungHingeSizeComboBox";
            this.SingleExtPrehungHingeSizeComboBox.Size = new System.Drawing.Size(205, 26);
            this.SingleExtPrehungHingeSizeComboBox.TabIndex = 5;
            this.SingleExtPrehungHingeSizeComboBox.SelectedIndexChanged += new System.EventHandler(this.SingleExtPrehungHingeSizeComboBox_SelectedIndexChanged);
            // 
            // SingleExtPrehungRadiusLabel
            // 
            this.SingleExtPrehungRadiusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.SingleExtPrehungRadiusLabel.Location = new System.Drawing.Point(10, 207);
            this.SingleExtPrehungRadiusLabel.Name = "SingleExtPrehungRadiusLabel";
            this.SingleExtPrehungRadiusLabel.Size = new System.Drawing.Size(160, 24);
            this.SingleExtPrehungRadiusLabel.Text = "Hinge Radius:";
            // 
            // SingleExtPrehungHingeRadiusComboBox
            // 
            this.SingleExtPrehungHingeRadiusComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SingleExtPrehungHingeRadiusComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.SingleExtPrehungHingeRadiusComboBox.FormattingEnabled = true;
            this.SingleExtPrehungHingeRadiusComboBox.Location = new System.Drawing.Point(175, 204);
            this.SingleExtPrehungHingeRadiusComboBox.Name = "SingleExtPrehungHingeRadiusComboBox";
            this.SingleExtPrehungHingeRadiusComboBox.Size = new System.Drawing.Size(205, 26);
            this.SingleExtPrehungHingeRadiusComboBox.TabIndex = 6;
            this.SingleExtPrehungHingeRadiusComboBox.SelectedIndexChanged += new System.EventHandler(this.SingleExtPrehungHingeRadiusComboBox_SelectedIndexChanged);
            // 
            // label25
            // 
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.label25.Location = new System.Drawing.Point(10, 239);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(160, 24);
            this.label25.Text = "Jamb Type:";
            // 
            // SingleExtPrehungJambTypeComboBox
            // 
            this.SingleExtPrehungJambTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SingleExtPrehungJambTypeComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.SingleExtPrehungJambTypeComboBox.FormattingEnabled = true;
            this.SingleExtPrehungJambTypeComboBox.Location = new System.Drawing.Point(175, 236);
            this.SingleExtPrehungJambTypeComboBox.Name = "SingleExtPrehungJambTypeComboBox";
            this.SingleExtPrehungJambTypeComboBox.Size = new System.Drawing.Size(205, 26);
            this.SingleExtPrehungJambTypeComboBox.TabIndex = 7;
            this.SingleExtPrehungJambTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.SingleExtPrehungJambTypeComboBox_SelectedIndexChanged);
            // 
            // SingleExtPrehungJambWidthLabel
            // 
            this.SingleExtPrehungJambWidthLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.SingleExtPrehungJambWidthLabel.Location = new System.Drawing.Point(10, 271);
            this.SingleExtPrehungJambWidthLabel.Name = "SingleExtPrehungJambWidthLabel";
            this.SingleExtPrehungJambWidthLabel.Size = new System.Drawing.Size(160, 24);
            this.SingleExtPrehungJambWidthLabel.Text = "Jamb Width:";
            // 
            // SingleExtPrehungJambWidthComboBox
            // 
            this.SingleExtPrehungJambWidthComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SingleExtPrehungJambWidthComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.SingleExtPrehungJambWidthComboBox.FormattingEnabled = true;
            this.SingleExtPrehungJambWidthComboBox.Location = new System.Drawing.Point(175, 268);
            this.SingleExtPrehungJambWidthComboBox.Name = "SingleExtPrehungJambWidthComboBox";
            this.SingleExtPrehungJambWidthComboBox.Size = new System.Drawing.Size(205, 26);
            this.SingleExtPrehungJambWidthComboBox.TabIndex = 8;
            this.SingleExtPrehungJambWidthComboBox.SelectedIndexChanged += new System.EventHandler(this.SingleExtPrehungJambWidthComboBox_SelectedIndexChanged);
            // 
            // ActiveDoorLabel
            // 
            this.ActiveDoorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.ActiveDoorLabel.ForeColor = System.Drawing.Color.DarkRed;
            this.ActiveDoorLabel.Location = new System.Drawing.Point(1100, 350);
            this.ActiveDoorLabel.Name = "ActiveDoorLabel";
            this.ActiveDoorLabel.Size = new System.Drawing.Size(26, 280);
            this.ActiveDoorLabel.TabIndex = 12;
            this.ActiveDoorLabel.Visible = false;
            // 
            // ActiveDoor2Label
            // 
            this.ActiveDoor2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.ActiveDoor2Label.ForeColor = System.Drawing.Color.DarkRed;
            this.ActiveDoor2Label.Location = new System.Drawing.Point(750, 350);
            this.ActiveDoor2Label.Name = "ActiveDoor2Label";
            this.ActiveDoor2Label.Size = new System.Drawing.Size(26, 280);
            this.ActiveDoor2Label.TabIndex = 13;
            this.ActiveDoor2Label.Visible = false;
            // 
            // DoorPreviewPictureBox
            // 
            this.DoorPreviewPictureBox.Location = new System.Drawing.Point(866, 282);
            this.DoorPreviewPictureBox.Name = "DoorPreviewPictureBox";
            this.DoorPreviewPictureBox.Size = new System.Drawing.Size(160, 400);
            this.DoorPreviewPictureBox.TabIndex = 14;
            this.DoorPreviewPictureBox.TabStop = false;
            // 
            // LeftDoorShadowPictureBox
            // 
            this.LeftDoorShadowPictureBox.Image = global::IxleTec.Properties.Resources.door_shadow;
            this.LeftDoorShadowPictureBox.Location = new System.Drawing.Point(1026, 260);
            this.LeftDoorShadowPictureBox.Name = "LeftDoorShadowPictureBox";
            this.LeftDoorShadowPictureBox.Size = new System.Drawing.Size(49, 420);
            this.LeftDoorShadowPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LeftDoorShadowPictureBox.TabIndex = 15;
            this.LeftDoorShadowPictureBox.TabStop = false;
            this.LeftDoorShadowPictureBox.Visible = false;
            // 
            // RightDoorShadowPictureBox
            // 
            this.RightDoorShadowPictureBox.Location = new System.Drawing.Point(817, 260);
            this.RightDoorShadowPictureBox.Name = "RightDoorShadowPictureBox";
            this.RightDoorShadowPictureBox.Size = new System.Drawing.Size(49, 420);
            this.RightDoorShadowPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.RightDoorShadowPictureBox.TabIndex = 16;
            this.RightDoorShadowPictureBox.TabStop = false;
            this.RightDoorShadowPictureBox.Visible = false;
            // 
            // BackButton
            // 
            this.BackButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BackButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.BackButton.Location = new System.Drawing.Point(20, 685);
            this.BackButton.Name = "BackButton";
            this.BackButton.Size = new System.Drawing.Size(140, 55);
            this.BackButton.TabIndex = 17;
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
            this.NextDoorButton.TabIndex = 18;
            this.NextDoorButton.Text = "Next Door >";
            this.NextDoorButton.UseVisualStyleBackColor = true;
            this.NextDoorButton.Click += new System.EventHandler(this.NextDoorButton_Click);
            // 
            // FinishedButton
            // 
            this.FinishedButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FinishedButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.FinishedButton.Image = global::IxleTec.Properties.Resources.measure;
            this.FinishedButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.FinishedButton.Location = new System.Drawing.Point(1100, 685);
            this.FinishedButton.Name = "FinishedButton";
            this.FinishedButton.Size = new System.Drawing.Size(160, 55);
            this.FinishedButton.TabIndex = 19;
            this.FinishedButton.Text = "Measure";
            this.FinishedButton.UseVisualStyleBackColor = true;
            this.FinishedButton.Click += new System.EventHandler(this.FinishedButton_Click);
            this.FinishedButton.MouseEnter += new System.EventHandler(this.FinishedButton_MouseEnter);
            this.FinishedButton.MouseLeave += new System.EventHandler(this.FinishedButton_MouseLeave);
            // 
            // DoorControlsPanel
            // 
            this.DoorControlsPanel.Location = new System.Drawing.Point(866, 282);
            this.DoorControlsPanel.Name = "DoorControlsPanel";
            this.DoorControlsPanel.Size = new System.Drawing.Size(160, 400);
            this.DoorControlsPanel.TabIndex = 20;
            this.DoorControlsPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.DoorControlsPanel_Paint);
            // 
            // SubPageSpecifyDoor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "SubPageSpecifyDoor";
            this.Size = new System.Drawing.Size(1280, 748);
            this.Controls.Add(this.headerControl1);
            this.Controls.Add(this.DoorNumLabel);
            this.Controls.Add(this.DoorNumberLabel);
            this.Controls.Add(this.CustomerLabel);
            this.Controls.Add(this.CustomerValueLabel);
            this.Controls.Add(this.SystemLabel);
            this.Controls.Add(this.DoorSystemValueLabel);
            this.Controls.Add(this.DoorSystemComboBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.StyleLabel);
            this.Controls.Add(this.DoorStyleComboBox);
            this.Controls.Add(this.LocationLabel);
            this.Controls.Add(this.RoomComboBox);
            this.Controls.Add(this.NotesLabel);
            this.Controls.Add(this.NotesTextBox);
            this.Controls.Add(this.NotesButton);
            this.Controls.Add(this.DoubleSwingOptionsPanel);
            this.Controls.Add(this.BypassOptionsPanel);
            this.Controls.Add(this.PocketOptionsPanel);
            this.Controls.Add(this.SinglePrehungOptionsPanel);
            this.Controls.Add(this.DoublePrehungOptionsPanel);
            this.Controls.Add(this.SingleExteriorPrehungOptionsPanel);
            this.Controls.Add(this.ActiveDoorLabel);
            this.Controls.Add(this.ActiveDoor2Label);
            this.Controls.Add(this.DoorPreviewPictureBox);
            this.Controls.Add(this.LeftDoorShadowPictureBox);
            this.Controls.Add(this.RightDoorShadowPictureBox);
            this.Controls.Add(this.BackButton);
            this.Controls.Add(this.NextDoorButton);
            this.Controls.Add(this.FinishedButton);
            this.Controls.Add(this.DoorControlsPanel);
            this.Load += new System.EventHandler(this.SubPageSpecifyDoor_Load);
            this.DoubleSwingOptionsPanel.ResumeLayout(false);
            this.DoubleSwingOptionsPanel.PerformLayout();
            this.BypassOptionsPanel.ResumeLayout(false);
            this.BypassOptionsPanel.PerformLayout();
            this.PocketOptionsPanel.ResumeLayout(false);
            this.PocketOptionsPanel.PerformLayout();
            this.SinglePrehungOptionsPanel.ResumeLayout(false);
            this.SinglePrehungOptionsPanel.PerformLayout();
            this.DoublePrehungOptionsPanel.ResumeLayout(false);
            this.DoublePrehungOptionsPanel.PerformLayout();
            this.SingleExteriorPrehungOptionsPanel.ResumeLayout(false);
            this.SingleExteriorPrehungOptionsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DoorPreviewPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftDoorShadowPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightDoorShadowPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
