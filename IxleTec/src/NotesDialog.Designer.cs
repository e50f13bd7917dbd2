namespace IxleTec
{
    partial class NotesDialog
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
            this.NotesTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ProductionNotesTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.InstallNotesTextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.HardwareNotesTextBox = new System.Windows.Forms.TextBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.CancelNotesButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Customer Notes:";
            // 
            // NotesTextBox
            // 
            this.NotesTextBox.Location = new System.Drawing.Point(15, 32);
            this.NotesTextBox.Multiline = true;
            this.NotesTextBox.Name = "NotesTextBox";
            this.NotesTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.NotesTextBox.Size = new System.Drawing.Size(470, 70);
            this.NotesTextBox.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 112);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Production Notes:";
            // 
            // ProductionNotesTextBox
            // 
            this.ProductionNotesTextBox.Location = new System.Drawing.Point(15, 132);
            this.ProductionNotesTextBox.Multiline = true;
            this.ProductionNotesTextBox.Name = "ProductionNotesTextBox";
            this.ProductionNotesTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ProductionNotesTextBox.Size = new System.Drawing.Size(470, 70);
            this.ProductionNotesTextBox.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 212);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "Install Notes:";
            // 
            // InstallNotesTextBox
            // 
            this.InstallNotesTextBox.Location = new System.Drawing.Point(15, 232);
            this.InstallNotesTextBox.Multiline = true;
            this.InstallNotesTextBox.Name = "InstallNotesTextBox";
            this.InstallNotesTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.InstallNotesTextBox.Size = new System.Drawing.Size(470, 70);
            this.InstallNotesTextBox.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 312);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(110, 16);
            this.label4.TabIndex = 6;
            this.label4.Text = "Hardware Notes:";
            // 
            // HardwareNotesTextBox
            // 
            this.HardwareNotesTextBox.Location = new System.Drawing.Point(15, 332);
            this.HardwareNotesTextBox.Multiline = true;
            this.HardwareNotesTextBox.Name = "HardwareNotesTextBox";
            this.HardwareNotesTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.HardwareNotesTextBox.Size = new System.Drawing.Size(470, 70);
            this.HardwareNotesTextBox.TabIndex = 7;
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Location = new System.Drawing.Point(304, 412);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(85, 30);
            this.OkButton.TabIndex = 8;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            // 
            // CancelNotesButton
            // 
            this.CancelNotesButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelNotesButton.Location = new System.Drawing.Point(400, 412);
            this.CancelNotesButton.Name = "CancelNotesButton";
            this.CancelNotesButton.Size = new System.Drawing.Size(85, 30);
            this.CancelNotesButton.TabIndex = 9;
            this.CancelNotesButton.Text = "Cancel";
            this.CancelNotesButton.UseVisualStyleBackColor = true;
            // 
            // NotesDialog
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.CancelNotesButton;
            this.ClientSize = new System.Drawing.Size(500, 454);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.NotesTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ProductionNotesTextBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.InstallNotesTextBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.HardwareNotesTextBox);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.CancelNotesButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NotesDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Door Notes";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox NotesTextBox;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox ProductionNotesTextBox;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox InstallNotesTextBox;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox HardwareNotesTextBox;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CancelNotesButton;
    }
}
