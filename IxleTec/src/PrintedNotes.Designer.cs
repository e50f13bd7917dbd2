namespace IxleTec
{
    partial class PrintedNotes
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
            this.NotesTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // NotesTextBox
            // 
            this.NotesTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.NotesTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NotesTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NotesTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic);
            this.NotesTextBox.Location = new System.Drawing.Point(0, 0);
            this.NotesTextBox.Multiline = true;
            this.NotesTextBox.Name = "NotesTextBox";
            this.NotesTextBox.ReadOnly = true;
            this.NotesTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.NotesTextBox.Size = new System.Drawing.Size(773, 96);
            this.NotesTextBox.TabIndex = 5;
            this.NotesTextBox.Text = "Room";
            // 
            // PrintedNotes
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.NotesTextBox);
            this.Name = "PrintedNotes";
            this.Size = new System.Drawing.Size(773, 96);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox NotesTextBox;
    }
}
