namespace IxleTec
{
    partial class DoorDefaultsDialog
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.DefaultHingeSizeComboBox = new System.Windows.Forms.ComboBox();
            this.DefaultHingeRadiusComboBox = new System.Windows.Forms.ComboBox();
            this.DefaultHingeBacksetComboBox = new System.Windows.Forms.ComboBox();
            this.DefaultHingeQuantityComboBox = new System.Windows.Forms.ComboBox();
            this.DefaultFloorRevealComboBox = new System.Windows.Forms.ComboBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(41, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Default Hinge Size:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(111, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Default Hinge Radius:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(32, 210);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(107, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Default Floor Reveal:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(22, 120);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(117, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Default Hinge Backset:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(22, 165);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(117, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Default Hinge Quantity:";
            // 
            // DefaultHingeSizeComboBox
            // 
            this.DefaultHingeSizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DefaultHingeSizeComboBox.FormattingEnabled = true;
            this.DefaultHingeSizeComboBox.Location = new System.Drawing.Point(151, 27);
            this.DefaultHingeSizeComboBox.Name = "DefaultHingeSizeComboBox";
            this.DefaultHingeSizeComboBox.Size = new System.Drawing.Size(121, 21);
            this.DefaultHingeSizeComboBox.TabIndex = 5;
            // 
            // DefaultHingeRadiusComboBox
            // 
            this.DefaultHingeRadiusComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DefaultHingeRadiusComboBox.FormattingEnabled = true;
            this.DefaultHingeRadiusComboBox.Location = new System.Drawing.Point(151, 72);
            this.DefaultHingeRadiusComboBox.Name = "DefaultHingeRadiusComboBox";
            this.DefaultHingeRadiusComboBox.Size = new System.Drawing.Size(121, 21);
            this.DefaultHingeRadiusComboBox.TabIndex = 6;
            // 
            // DefaultHingeBacksetComboBox
            // 
            this.DefaultHingeBacksetComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DefaultHingeBacksetComboBox.FormattingEnabled = true;
            this.DefaultHingeBacksetComboBox.Location = new System.Drawing.Point(151, 117);
            this.DefaultHingeBacksetComboBox.Name = "DefaultHingeBacksetComboBox";
            this.DefaultHingeBacksetComboBox.Size = new System.Drawing.Size(121, 21);
            this.DefaultHingeBacksetComboBox.TabIndex = 7;
            // 
            // DefaultHingeQuantityComboBox
            // 
            this.DefaultHingeQuantityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DefaultHingeQuantityComboBox.FormattingEnabled = true;
            this.DefaultHingeQuantityComboBox.Location = new System.Drawing.Point(151, 162);
            this.DefaultHingeQuantityComboBox.Name = "DefaultHingeQuantityComboBox";
            this.DefaultHingeQuantityComboBox.Size = new System.Drawing.Size(121, 21);
            this.DefaultHingeQuantityComboBox.TabIndex = 8;
            // 
            // DefaultFloorRevealComboBox
            // 
            this.DefaultFloorRevealComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DefaultFloorRevealComboBox.FormattingEnabled = true;
            this.DefaultFloorRevealComboBox.Location = new System.Drawing.Point(151, 207);
            this.DefaultFloorRevealComboBox.Name = "DefaultFloorRevealComboBox";
            this.DefaultFloorRevealComboBox.Size = new System.Drawing.Size(121, 21);
            this.DefaultFloorRevealComboBox.TabIndex = 9;
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Location = new System.Drawing.Point(112, 250);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 10;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // DoorDefaultsDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(284, 285);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.DefaultFloorRevealComboBox);
            this.Controls.Add(this.DefaultHingeQuantityComboBox);
            this.Controls.Add(this.DefaultHingeBacksetComboBox);
            this.Controls.Add(this.DefaultHingeRadiusComboBox);
            this.Controls.Add(this.DefaultHingeSizeComboBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DoorDefaultsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Door Defaults";
            this.Load += new System.EventHandler(this.DoorDefaultsDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox DefaultHingeSizeComboBox;
        private System.Windows.Forms.ComboBox DefaultHingeRadiusComboBox;
        private System.Windows.Forms.ComboBox DefaultHingeBacksetComboBox;
        private System.Windows.Forms.ComboBox DefaultHingeQuantityComboBox;
        private System.Windows.Forms.ComboBox DefaultFloorRevealComboBox;
        private System.Windows.Forms.Button OkButton;
    }
}
