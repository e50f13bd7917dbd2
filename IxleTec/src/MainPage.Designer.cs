namespace IxleTec
{
    partial class MainPage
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
            this.components = new System.ComponentModel.Container();
            this.PagePanel = new System.Windows.Forms.Panel();
            this.DeviceTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // PagePanel
            // 
            this.PagePanel.AutoScroll = true;
            this.PagePanel.BackColor = System.Drawing.Color.White;
            this.PagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PagePanel.Location = new System.Drawing.Point(0, 0);
            this.PagePanel.Name = "PagePanel";
            this.PagePanel.Size = new System.Drawing.Size(1304, 768);
            this.PagePanel.TabIndex = 0;
            // 
            // DeviceTimer
            // 
            this.DeviceTimer.Tick += new System.EventHandler(this.DeviceTimer_Tick);
            // 
            // MainPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1304, 768);
            this.Controls.Add(this.PagePanel);
            this.Name = "MainPage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IxleTec";
            this.Load += new System.EventHandler(this.MainPage_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel PagePanel;
        private System.Windows.Forms.Timer DeviceTimer;
    }
}
