namespace IxleTec
{
    partial class SubPageDownload
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.TransferLabel = new System.Windows.Forms.Label();
            this.TransferTabControl = new System.Windows.Forms.TabControl();
            this.JambscanOpenTab = new System.Windows.Forms.TabPage();
            this.TabletListBox = new System.Windows.Forms.ListBox();
            this.JambscanGrid = new SourceGrid.Grid();
            this.InternetDownloadTab = new System.Windows.Forms.TabPage();
            this.JobsLoadingLabel = new System.Windows.Forms.Label();
            this.NoOneCutJobsLabel = new System.Windows.Forms.Label();
            this.OneCutGrid = new SourceGrid.Grid();
            this.OnecutListBox = new System.Windows.Forms.ListBox();
            this.RepositoryWatcherWorker = new System.ComponentModel.BackgroundWorker();
            this.DeleteButton = new System.Windows.Forms.Button();
            this.OpenButton = new System.Windows.Forms.Button();
            this.RefreshButton = new System.Windows.Forms.Button();
            this.LoadingLabel = new System.Windows.Forms.Label();
            this.headerControl1 = new IxleTec.HeaderControl();
            this.TransferTabControl.SuspendLayout();
            this.JambscanOpenTab.SuspendLayout();
            this.InternetDownloadTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // TransferLabel
            // 
            this.TransferLabel.AutoSize = true;
            this.TransferLabel.BackColor = System.Drawing.Color.Transparent;
            this.TransferLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TransferLabel.Location = new System.Drawing.Point(377, 160);
            this.TransferLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.TransferLabel.Name = "TransferLabel";
            this.TransferLabel.Size = new System.Drawing.Size(102, 24);
            this.TransferLabel.TabIndex = 4;
            this.TransferLabel.Text = "Open Job";
            // 
            // TransferTabControl
            // 
            this.TransferTabControl.Controls.Add(this.JambscanOpenTab);
            this.TransferTabControl.Controls.Add(this.InternetDownloadTab);
            this.TransferTabControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TransferTabControl.Location = new System.Drawing.Point(75, 201);
            this.TransferTabControl.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.TransferTabControl.Name = "TransferTabControl";
            this.TransferTabControl.SelectedIndex = 0;
            this.TransferTabControl.Size = new System.Drawing.Size(703, 486);
            this.TransferTabControl.TabIndex = 5;
            this.TransferTabControl.SelectedIndexChanged += new System.EventHandler(this.TransferTabControl_SelectedIndexChanged);
            // 
            // JambscanOpenTab
            // 
            this.JambscanOpenTab.BackgroundImage = global::IxleTec.Properties.Resources.bg;
            this.JambscanOpenTab.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.JambscanOpenTab.Controls.Add(this.JambscanGrid);
            this.JambscanOpenTab.Controls.Add(this.TabletListBox);
            this.JambscanOpenTab.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.JambscanOpenTab.Location = new System.Drawing.Point(4, 25);
            this.JambscanOpenTab.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.JambscanOpenTab.Name = "JambscanOpenTab";
            this.JambscanOpenTab.Size = new System.Drawing.Size(695, 457);
            this.JambscanOpenTab.TabIndex = 2;
            this.JambscanOpenTab.Text = "Open from Tablet";
            this.JambscanOpenTab.UseVisualStyleBackColor = true;
            // 
            // TabletListBox
            // 
            this.TabletListBox.BackColor = System.Drawing.Color.Silver;
            this.TabletListBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TabletListBox.FormattingEnabled = true;
            this.TabletListBox.ItemHeight = 20;
            this.TabletListBox.Location = new System.Drawing.Point(455, 257);
            this.TabletListBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.TabletListBox.Name = "TabletListBox";
            this.TabletListBox.Size = new System.Drawing.Size(92, 84);
            this.TabletListBox.TabIndex = 0;
            this.TabletListBox.Visible = false;
            // 
            // JambscanGrid
            // 
            this.JambscanGrid.BackColor = System.Drawing.Color.White;
            this.JambscanGrid.EnableSort = true;
            this.JambscanGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.JambscanGrid.Location = new System.Drawing.Point(2, 2);
            this.JambscanGrid.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.JambscanGrid.Name = "JambscanGrid";
            this.JambscanGrid.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.JambscanGrid.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.JambscanGrid.Size = new System.Drawing.Size(685, 445);
            this.JambscanGrid.TabIndex = 3;
            this.JambscanGrid.TabStop = true;
            this.JambscanGrid.ToolTipText = "";
            // 
            // InternetDownloadTab
            // 
            this.InternetDownloadTab.BackgroundImage = global::IxleTec.Properties.Resources.bg;
            this.InternetDownloadTab.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.InternetDownloadTab.Controls.Add(this.JobsLoadingLabel);
            this.InternetDownloadTab.Controls.Add(this.NoOneCutJobsLabel);
            this.InternetDownloadTab.Controls.Add(this.OneCutGrid);
            this.InternetDownloadTab.Controls.Add(this.OnecutListBox);
            this.InternetDownloadTab.Location = new System.Drawing.Point(4, 25);
            this.InternetDownloadTab.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.InternetDownloadTab.Name = "InternetDownloadTab";
            this.InternetDownloadTab.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.InternetDownloadTab.Size = new System.Drawing.Size(695, 457);
            this.InternetDownloadTab.TabIndex = 0;
            this.InternetDownloadTab.Text = "Download from MitaFen Online";
            this.InternetDownloadTab.UseVisualStyleBackColor = true;
            // 
            // JobsLoadingLabel
            // 
            this.JobsLoadingLabel.AutoSize = true;
            this.JobsLoadingLabel.BackColor = System.Drawing.Color.Transparent;
            this.JobsLoadingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.JobsLoadingLabel.ForeColor = System.Drawing.Color.Black;
            this.JobsLoadingLabel.Location = new System.Drawing.Point(214, 193);
            this.JobsLoadingLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.JobsLoadingLabel.Name = "JobsLoadingLabel";
            this.JobsLoadingLabel.Size = new System.Drawing.Size(117, 25);
            this.JobsLoadingLabel.TabIndex = 7;
            this.JobsLoadingLabel.Text = "Loading...";
            this.JobsLoadingLabel.Visible = false;
            // 
            // NoOneCutJobsLabel
            // 
            this.NoOneCutJobsLabel.AutoSize = true;
            this.NoOneCutJobsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NoOneCutJobsLabel.ForeColor = System.Drawing.Color.Black;
            this.NoOneCutJobsLabel.Location = new System.Drawing.Point(154, 172);
            this.NoOneCutJobsLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.NoOneCutJobsLabel.Name = "NoOneCutJobsLabel";
            this.NoOneCutJobsLabel.Size = new System.Drawing.Size(349, 25);
            this.NoOneCutJobsLabel.TabIndex = 6;
            this.NoOneCutJobsLabel.Text = "No jobs available to download...";
            this.NoOneCutJobsLabel.Visible = false;
            // 
            // OneCutGrid
            // 
            this.OneCutGrid.BackColor = System.Drawing.Color.White;
            this.OneCutGrid.EnableSort = true;
            this.OneCutGrid.Location = new System.Drawing.Point(4, 6);
            this.OneCutGrid.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.OneCutGrid.Name = "OneCutGrid";
            this.OneCutGrid.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.OneCutGrid.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.OneCutGrid.Size = new System.Drawing.Size(683, 442);
            this.OneCutGrid.TabIndex = 2;
            this.OneCutGrid.TabStop = true;
            this.OneCutGrid.ToolTipText = "";
            this.OneCutGrid.Visible = false;
            // 
            // OnecutListBox
            // 
            this.OnecutListBox.BackColor = System.Drawing.Color.Silver;
            this.OnecutListBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OnecutListBox.FormattingEnabled = true;
            this.OnecutListBox.ItemHeight = 20;
            this.OnecutListBox.Location = new System.Drawing.Point(2, 2);
            this.OnecutListBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.OnecutListBox.Name = "OnecutListBox";
            this.OnecutListBox.Size = new System.Drawing.Size(170, 184);
            this.OnecutListBox.TabIndex = 1;
            this.OnecutListBox.Visible = false;
            // 
            // RepositoryWatcherWorker
            // 
            this.RepositoryWatcherWorker.WorkerSupportsCancellation = true;
            this.RepositoryWatcherWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.RepositoryWatcherWorker_DoWork);
            // 
            // DeleteButton
            // 
            this.DeleteButton.BackColor = System.Drawing.Color.Transparent;
            this.DeleteButton.BackgroundImage = global::IxleTec.Properties.Resources.delete;
            this.DeleteButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.DeleteButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DeleteButton.FlatAppearance.BorderSize = 0;
            this.DeleteButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DeleteButton.Location = new System.Drawing.Point(821, 368);
            this.DeleteButton.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.Size = new System.Drawing.Size(179, 53);
            this.DeleteButton.TabIndex = 56;
            this.DeleteButton.UseVisualStyleBackColor = false;
            this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // OpenButton
            // 
            this.OpenButton.BackColor = System.Drawing.Color.Transparent;
            this.OpenButton.BackgroundImage = global::IxleTec.Properties.Resources.editorder;
            this.OpenButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.OpenButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.OpenButton.FlatAppearance.BorderSize = 0;
            this.OpenButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OpenButton.Location = new System.Drawing.Point(821, 286);
            this.OpenButton.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.OpenButton.Name = "OpenButton";
            this.OpenButton.Size = new System.Drawing.Size(179, 49);
            this.OpenButton.TabIndex = 1;
            this.OpenButton.UseVisualStyleBackColor = false;
            this.OpenButton.Click += new System.EventHandler(this.OpenButton_Click);
            // 
            // RefreshButton
            // 
            this.RefreshButton.BackColor = System.Drawing.Color.Transparent;
            this.RefreshButton.BackgroundImage = global::IxleTec.Properties.Resources.refresh;
            this.RefreshButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.RefreshButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RefreshButton.FlatAppearance.BorderSize = 0;
            this.RefreshButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RefreshButton.Location = new System.Drawing.Point(553, 163);
            this.RefreshButton.Name = "RefreshButton";
            this.RefreshButton.Size = new System.Drawing.Size(154, 44);
            this.RefreshButton.TabIndex = 98;
            this.RefreshButton.UseVisualStyleBackColor = false;
            this.RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // LoadingLabel
            // 
            this.LoadingLabel.AutoSize = true;
            this.LoadingLabel.Location = new System.Drawing.Point(376, 113);
            this.LoadingLabel.Name = "LoadingLabel";
            this.LoadingLabel.Size = new System.Drawing.Size(54, 13);
            this.LoadingLabel.TabIndex = 4;
            this.LoadingLabel.Text = "Loading...";
            this.LoadingLabel.Visible = false;
            // 
            // headerControl1
            // 
            this.headerControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.headerControl1.Location = new System.Drawing.Point(0, 0);
            this.headerControl1.Name = "headerControl1";
            this.headerControl1.Size = new System.Drawing.Size(1303, 96);
            this.headerControl1.TabIndex = 97;
            // 
            // SubPageDownload
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.RefreshButton);
            this.Controls.Add(this.headerControl1);
            this.Controls.Add(this.LoadingLabel);
            this.Controls.Add(this.DeleteButton);
            this.Controls.Add(this.OpenButton);
            this.Controls.Add(this.TransferTabControl);
            this.Controls.Add(this.TransferLabel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.MaximumSize = new System.Drawing.Size(1280, 748);
            this.MinimumSize = new System.Drawing.Size(1280, 748);
            this.Name = "SubPageDownload";
            this.Size = new System.Drawing.Size(1280, 748);
            this.Load += new System.EventHandler(this.SubPageDownload_Load);
            this.TransferTabControl.ResumeLayout(false);
            this.JambscanOpenTab.ResumeLayout(false);
            this.InternetDownloadTab.ResumeLayout(false);
            this.InternetDownloadTab.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label TransferLabel;
        private System.Windows.Forms.TabPage InternetDownloadTab;
        private System.Windows.Forms.TabControl TransferTabControl;
        private System.Windows.Forms.TabPage JambscanOpenTab;
        private System.Windows.Forms.Button OpenButton;
        private System.Windows.Forms.ListBox TabletListBox;
        private System.Windows.Forms.ListBox OnecutListBox;
        private SourceGrid.Grid OneCutGrid;
        private SourceGrid.Grid JambscanGrid;
        private System.ComponentModel.BackgroundWorker RepositoryWatcherWorker;
        private System.Windows.Forms.Label JobsLoadingLabel;
        private System.Windows.Forms.Label NoOneCutJobsLabel;
        private System.Windows.Forms.Button DeleteButton;
        private HeaderControl headerControl1;
        private System.Windows.Forms.Button RefreshButton;
        private System.Windows.Forms.Label LoadingLabel;
    }
}
