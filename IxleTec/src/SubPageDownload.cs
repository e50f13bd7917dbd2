/*
 * Shows jobs from two sources on two tabs: job files found by FileSystem.GetJobFilesFromJambscan
 * in JambscanGrid, and jobs from Repository.GetOneCutJobs in OneCutGrid. On load both grid headers
 * are built first, then a background worker is started if a connection is available; otherwise the
 * online tab is removed and only local jobs are listed. The worker polls once a second until
 * Repository.CheckedDownloadableJobs is true, then hands the online grid fill to the UI thread and
 * stops. Each grid keeps a zero-width column 0 holding the row's key, a job id online or a file
 * name locally, which the open, download and delete paths read back from the first selected row.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using IxleTec.Models;
using IxleTec.Persistence;
using IxleTec.XmlSerialization;
using SourceGrid;
using Microsoft.Win32;

namespace IxleTec
{
    public partial class SubPageDownload : UserControl
    {
        /// <summary>
        /// Loop flag for RepositoryWatcherWorker_DoWork. Only the worker clears it, after it has
        /// filled the online grid, and nothing here sets it back, so that fill happens at most once
        /// per instance of this control.
        /// </summary>
        private bool watchOneCutJobs = true;
        public SubPageDownload()
        {
            InitializeComponent();
        }
        
        void SubPageDownload_Load(object sender, EventArgs e)
        {
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            
            // The grids must be drawn before any load: both load methods assume header row 0
            // exists, since they keep it and insert data from row 1 on.
            DrawOnecutGrid();
            DrawJambscanGrid();

            // Only the start of the worker is inside the try. The polling itself runs on another
            // thread, so failures inside it are not caught here.
            if (Utilities.isConnectionAvailable())
            {
                try
                {
                    RepositoryWatcherWorker.RunWorkerAsync();
                }
                catch (Exception)
                {
                    MessageBox.Show(this, "Unable to access your MitaFen jobs. Are you sure you're connected to the Internet?",
                    "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                // Without a connection the tab control holds only the local tab, so the handler
                // for the selected tab never sees InternetDownloadTab selected and never swaps the
                // Open icon.
                this.TransferTabControl.Controls.Remove(this.InternetDownloadTab);
                
            }
            LoadLocalJobs();
        }

        /// <summary>
        /// Builds the six-column online grid with one fixed header row. Single selection means the
        /// first index from GetRowsIndex is the only selected row, which the open and download
        /// paths rely on.
        /// </summary>
        private void DrawOnecutGrid()
        {
            this.SuspendLayout();
           
            OneCutGrid.BorderStyle = BorderStyle.FixedSingle;
            OneCutGrid.SelectionMode = GridSelectionMode.Row;
            OneCutGrid.Selection.EnableMultiSelection = false;

            // One header view is shared by every header cell, so a change to its colours or font
            // shows in all columns at once.
            SourceGrid.Cells.Views.ColumnHeader columnHeader = new SourceGrid.Cells.Views.ColumnHeader();
            columnHeader.Background = new DevAge.Drawing.VisualElements.ColumnHeader()
            {
                BackColor = Color.SteelBlue,
                Border = DevAge.Drawing.RectangleBorder.NoBorder
            };
            columnHeader.ForeColor = Color.White;
            columnHeader.Font = new Font("Nina", 12, FontStyle.Bold);

           
            // Column 0 holds the job id and is kept at zero width. OpenVallaTroJob and
            // DownloadVallaTroJob read the id back from this column.
            OneCutGrid.ColumnsCount = 6;
            OneCutGrid.FixedRows    = 1;

            // Row 0 becomes the header row, and FixedRows keeps it at the top while scrolling.
            // Data rows are inserted after it by LoadOnecutJobs.
            OneCutGrid.Rows.Insert(0);
            
                OneCutGrid[0, 0] = new SourceGrid.Cells.ColumnHeader("JobID")  { View = columnHeader};
                OneCutGrid[0, 1] = new SourceGrid.Cells.ColumnHeader("  ")     { View = columnHeader};
                OneCutGrid[0, 2] = new SourceGrid.Cells.ColumnHeader("Job Number")     { View = columnHeader}; 
                OneCutGrid[0, 3] = new SourceGrid.Cells.ColumnHeader("Customer")   { View = columnHeader}; 
                OneCutGrid[0, 4] = new SourceGrid.Cells.ColumnHeader("Doors")  { View = columnHeader}; 
                OneCutGrid[0, 5] = new SourceGrid.Cells.ColumnHeader("Date Created") { View = columnHeader}; 

                // Minimum, maximum and width are all zero, so the id column stays hidden even when
                // the cells are auto-sized.
                OneCutGrid.Columns[0].MinimalWidth = 0;
                OneCutGrid.Columns[0].MaximalWidth = 0;
                OneCutGrid.Columns[0].Width = 0;


                // These minimums are the floor the columns keep when AutoSizeCells fits them to
                // their content after a load.
                OneCutGrid.Columns[1].MinimalWidth = 25;
                OneCutGrid.Columns[2].MinimalWidth = 240;
                OneCutGrid.Columns[3].MinimalWidth = 170;
                OneCutGrid.Columns[4].MinimalWidth = 60;                
                OneCutGrid.Columns[5].MinimalWidth = 160;

                // Attached each time this method runs. It runs once, from the Load handler.
                OneCutGrid.DoubleClick += new EventHandler(OneCutGrid_DoubleClick);

                this.ResumeLayout();
        }

        /// <summary>
        /// A double-click downloads, saves and opens the job in one step. The Open button on this
        /// tab only downloads and stays on the page.
        /// </summary>
        void OneCutGrid_DoubleClick(object sender, EventArgs e)
        {
            OpenVallaTroJob();
        }

            /// <summary>
            /// Same layout as the online grid, without the icon column. Column 0 is the hidden
            /// file name, which open and delete use, and column 1 is the job number.
            /// </summary>
            private void DrawJambscanGrid()
        {
            this.SuspendLayout();

            JambscanGrid.BorderStyle = BorderStyle.FixedSingle;
            JambscanGrid.SelectionMode = GridSelectionMode.Row;
            JambscanGrid.Selection.EnableMultiSelection = false;

            SourceGrid.Cells.Views.ColumnHeader columnHeader = new SourceGrid.Cells.Views.ColumnHeader();
            columnHeader.Background = new DevAge.Drawing.VisualElements.ColumnHeader()
            {
                BackColor = Color.SteelBlue,
                Border = DevAge.Drawing.RectangleBorder.NoBorder
            };
            columnHeader.ForeColor = Color.White;
            columnHeader.Font = new Font("Nina", 12, FontStyle.Bold);
            JambscanGrid.ColumnsCount = 5;
            JambscanGrid.FixedRows = 1;

            JambscanGrid.Rows.Insert(0);

            JambscanGrid[0, 0] = new SourceGrid.Cells.ColumnHeader("") { View = columnHeader };
            JambscanGrid[0, 1] = new SourceGrid.Cells.ColumnHeader("Job Number") { View = columnHeader };
            JambscanGrid[0, 2] = new SourceGrid.Cells.ColumnHeader("Customer") { View = columnHeader };
            JambscanGrid[0, 3] = new SourceGrid.Cells.ColumnHeader("Doors") { View = columnHeader };
            JambscanGrid[0, 4] = new SourceGrid.Cells.ColumnHeader("Date Created") { View = columnHeader };
            
            JambscanGrid.Columns[0].Width = 0;
            JambscanGrid.Columns[0].MinimalWidth = 0;
            JambscanGrid.Columns[0].MaximalWidth = 0;
            JambscanGrid.Columns[1].MinimalWidth= 250;
            JambscanGrid.Columns[2].MinimalWidth = 180;
            JambscanGrid.Columns[3].MinimalWidth = 60             ;
            JambscanGrid.Columns[4].MinimalWidth = 160             ;

            // A double-click on a local row opens that file directly. No download is involved.
            JambscanGrid.DoubleClick += new EventHandler(JambscanGrid_DoubleClick);

            this.ResumeLayout();
        }

        void JambscanGrid_DoubleClick(object sender, EventArgs e)
        {
            OpenLocalJob();
        }

        /// <summary>
        /// Rebuilds the online grid from the repository's current job list. Row numbers come from
        /// counter, which is raised before each insert, so the first job lands in row 1 under the
        /// header. A list box label is built as well; for job number 1042, last name Smith and 3
        /// doors it reads "1042, Smith (3 doors)".
        /// </summary>
        private void LoadOnecutJobs()
        {
            this.SuspendLayout();
            OnecutListBox.Items.Clear();

            // Removes every data row and keeps only the header. When just the header is present
            // there is nothing to remove.
            if (OneCutGrid.RowsCount > 1)
            {
                OneCutGrid.Rows.RemoveRange(1, OneCutGrid.RowsCount - 1);
            }

            int counter = 0;
            foreach (Job job in Repository.GetOneCutJobs())
            {
                counter++;
                string label = job.PoNumber;

                if (job.CustomerLastName != null && job.CustomerLastName.Length > 0)
                {
                    label += ", " + job.CustomerLastName;
                }
                if (job.Doors.Count > 0)
                {
                    label += " (" + job.Doors.Count.ToString() + " doors)";
                }

                OnecutListBox.Items.Add(label);
                string notes = job.Notes;
                if (notes != null && notes.Length > 20)
                {
                    notes = notes.Substring(0, 20) + "...";
                }

                Image downloadedImage = null;
                // Column 1 shows button_on when a local copy of the job exists and button_off when
                // it does not. This is why the grid is reloaded after each download or delete.
                if (FileSystem.JobExistsLocally(job))
                {
                    downloadedImage = IxleTec.Properties.Resources.button_on;
                }
                else
                {
                    downloadedImage =IxleTec.Properties.Resources.button_off;
                }
              
                
                OneCutGrid.Rows.Insert(counter);
                OneCutGrid[counter, 0] = new SourceGrid.Cells.Cell(job.Id, typeof(int));
                OneCutGrid[counter, 1] = new SourceGrid.Cells.Image(downloadedImage);
                OneCutGrid[counter, 2] = new SourceGrid.Cells.Cell(job.PoNumber, typeof(string));
                OneCutGrid[counter, 3] = new SourceGrid.Cells.Cell(job.CustomerLastName, typeof(string));
                OneCutGrid[counter, 4] = new SourceGrid.Cells.Cell(job.Doors.Count.ToString(), typeof(string));
                OneCutGrid[counter, 5] = new SourceGrid.Cells.Cell(job.DateCreated, typeof(DateTime));

            }

            // Fits the columns to the new content, within the minimum and maximum widths set in
            // DrawOnecutGrid.
            OneCutGrid.AutoSizeCells();
            this.ResumeLayout();
        }

        /// <summary>
        /// Rebuilds the local grid from the job files. Null jobs and jobs without a job number are
        /// skipped, and counter only rises for kept jobs, so the data rows stay contiguous from row
        /// 1.
        /// </summary>
        private void LoadLocalJobs()
        {
            this.SuspendLayout();

            TabletListBox.Items.Clear();

            if (JambscanGrid.RowsCount > 1)
            {
                JambscanGrid.Rows.RemoveRange(1, JambscanGrid.RowsCount - 1);
            }

            ArrayList jobs = FileSystem.GetJobFilesFromJambscan();
            int counter = 0;


            foreach (Job job in jobs)
            {
                if (job != null && job.PoNumber != null)
                {
                    counter++;
                    string label = job.PoNumber;
                    if (job.CustomerLastName != null && job.CustomerLastName.Length > 0)
                    {
                        label += ", " + job.CustomerLastName;
                    }
                    if (job.Doors.Count > 0)
                    {
                        label += " (" + job.Doors.Count.ToString() + " doors)";
                    }

                    TabletListBox.Items.Add(label);
                    string notes = job.Notes;
                    if (notes != null && notes.Length > 30)
                    {
                        notes = notes.Substring(0, 30) + "...";
                    }

                    JambscanGrid.Rows.Insert(counter);
                    // The hidden column stores the file name. OpenLocalJob builds the full path
                    // from it, and DeleteButton_Click uses it to find the file to delete.
                    JambscanGrid[counter, 0] = new SourceGrid.Cells.Cell(job.FileName, typeof(string));
                    JambscanGrid[counter, 1] = new SourceGrid.Cells.Cell(job.PoNumber, typeof(string));
                    JambscanGrid[counter, 2] = new SourceGrid.Cells.Cell(job.CustomerLastName, typeof(string));
                    JambscanGrid[counter, 3] = new SourceGrid.Cells.Cell(job.Doors.Count.ToString(), typeof(string));
                    JambscanGrid[counter, 4] = new SourceGrid.Cells.Cell(job.DateCreated, typeof(DateTime));

                }
            }


            JambscanGrid.AutoSizeCells();

            this.ResumeLayout();
        }

        /// <summary>
        /// Clears only the list box. The grid rows stay as they are.
        /// </summary>
        private void UnloadOnecutJobs()
        {
            OnecutListBox.Items.Clear();
        }

        /// <summary>
        /// Opens the selected local job file in the job page. With no selection, or with the header
        /// row selected, whose column 0 value is "", the name stays empty and nothing opens.
        /// </summary>
        private void OpenLocalJob()
        {
            Cursor.Current = Cursors.WaitCursor;

            string localFileName = "";
            int[] selectedIndexes = JambscanGrid.Selection.GetSelectionRegion().GetRowsIndex();
            
            if (selectedIndexes.Length > 0)
            {
                int selectedRow = selectedIndexes[0];

                if (JambscanGrid[selectedRow, 0].Value != null)
                {
                    localFileName = JambscanGrid[selectedRow, 0].Value.ToString();
                }
            }

            if (localFileName != "")
            {
                // The path is the jobs folder, a backslash and the stored file name, such as
                // JobsPath\ + "1042.xml" for a stored name of 1042.xml.
                Job job = JobXmlSerializer.ReadJobFromFile(ConfigSettings.JobsPath + "\\" + localFileName);
                // The cursor is reset before the page switch so the next page does not start with
                // the wait cursor. It is reset again below for the path where nothing opens.
                Cursor.Current = Cursors.Default;
                MainPage.OpenJobPage(job);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Downloads the selected online job, saves it locally and opens it. The id is stored as an
        /// int, held in a long, then parsed back from text: 57 becomes "57" and then 57 again.
        /// </summary>
        private void OpenVallaTroJob()
        {
            Cursor.Current = Cursors.WaitCursor;

            long oneCutId = 0;
            int[] selectedIndexes = OneCutGrid.Selection.GetSelectionRegion().GetRowsIndex();
            
            
            if (selectedIndexes.Length > 0)
            {
                int selectedRow = selectedIndexes[0];
                oneCutId = (int)OneCutGrid[selectedRow, 0].Value;

            
                // Goes on only if column 1's value gives a non-empty string. That cell holds the
                // button_on or button_off image set by LoadOnecutJobs.
                if (OneCutGrid[selectedRow, 1].Value.ToString() != "")
                {
                    int jobId = int.Parse(oneCutId.ToString());

                      Job job = DataLayer.GetInstance().DownloadJob(jobId);

                      // When DownloadJob returns null, nothing is saved or opened, and only the
                      // cursor is restored below.
                      if (job != null)
                      {
                          FileSystem.SaveJobToJambscan(job, false);
                          Cursor.Current = Cursors.Default;
                          MainPage.OpenJobPage(job);
                      }
                }
            }
            

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Follows the same selection and id steps as OpenVallaTroJob, but stays on this page.
        /// After saving, it reloads the local grid so the new file appears, then confirms with a
        /// message.
        /// </summary>
        private void DownloadVallaTroJob()
        {
            Cursor.Current = Cursors.WaitCursor;

            long oneCutId = 0;
            int[] selectedIndexes = OneCutGrid.Selection.GetSelectionRegion().GetRowsIndex();
            
            
            if (selectedIndexes.Length > 0)
            {
                int selectedRow = selectedIndexes[0];
                oneCutId = (int)OneCutGrid[selectedRow, 0].Value;

            
                if (OneCutGrid[selectedRow, 1].Value.ToString() != "")
                {
                    int jobId = int.Parse(oneCutId.ToString());

                      Job job = DataLayer.GetInstance().DownloadJob(jobId);

                      if (job != null)
                      {
                          FileSystem.SaveJobToJambscan(job, false);
                          LoadLocalJobs();
                          MessageBox.Show(this, "Job downloaded successfully.");
                      }
                }
            }
            

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Chooses the action by which grid the selected tab contains. The local tab holds
        /// JambscanGrid and the online tab holds OneCutGrid, so only one branch runs per click.
        /// </summary>
        private void OpenButton_Click(object sender, EventArgs e)
        {
            foreach (Control c in this.TransferTabControl.TabPages[this.TransferTabControl.SelectedIndex].Controls)
            {
                
                if (c.Name == "JambscanGrid")
                {
                    OpenLocalJob();
                }
                if (c.Name == "OneCutGrid")
                {
                    DownloadVallaTroJob();
                    // Reloaded after the download so the job's column 1 icon switches to button_on
                    // once its local copy exists.
                    LoadOnecutJobs();
                }
            }
        }

        private void MainButton_Click(object sender, EventArgs e)
        {
            MainPage.OpenMenuPage();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            MainPage.OpenMenuPage();
        }

        /// <summary>
        /// Reloads only the local grid; the online list is left as it is.
        /// </summary>
        private void RefreshJobsButton_Click(object sender, EventArgs e)
        {
            LoadLocalJobs();
        }

        /// <summary>
        /// Runs on a worker thread, so every control access goes through Invoke. If
        /// CheckedDownloadableJobs never becomes true, the loop keeps polling once a second.
        /// </summary>
        private void RepositoryWatcherWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // When jobs are waiting to download and the sync prompt flag is set, the flag is
            // cleared once, before polling starts.
            if (MainPage.JobsToDownload > 0 && MainPage.AskForDownloadSync == true)
            {
                MainPage.AskForDownloadSync = false;
            }

            
            while (watchOneCutJobs)
            {
                if (Repository.CheckedDownloadableJobs == true)
                {
                    // Invoke blocks until the UI thread has run the delegate, so the three steps
                    // happen in order: show the grid, hide the loading label, fill the rows. Under
                    // Mono the page's InvokeRequired can be false on this thread, so every step
                    // goes through Invoke.
                    this.Invoke((MethodInvoker)delegate
                    {
                        OneCutGrid.Visible = true;
                    });

                        this.Invoke((MethodInvoker)delegate
                    {
                        JobsLoadingLabel.Visible = false;

                    });
                        this.Invoke((MethodInvoker)delegate
                        {
                        LoadOnecutJobs();
                         });
                    // The loop ends because this flag is cleared. It ends on the next check, after
                    // the one-second sleep. CancelAsync only sets CancellationPending, which this
                    // loop does not read.
                    watchOneCutJobs = false;      
                    RepositoryWatcherWorker.CancelAsync();
                }
                Thread.Sleep(1000); 
                
            }
            
        }

        /// <summary>
        /// On the online tab Delete is hidden, since it acts only on the local tab, and Open shows
        /// the download icon. The online list is also refreshed each time that tab is chosen.
        /// </summary>
        private void TransferTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (TransferTabControl.SelectedTab == InternetDownloadTab)
            {
                DeleteButton.Visible = false;
                OpenButton.BackgroundImage = IxleTec.Properties.Resources.download;
               
                // This handler already runs on the UI thread, so Invoke runs the refresh at once
                // and returns when it is done.
                this.Invoke((MethodInvoker)delegate
                {
                    RefreshButton_Click(sender, e);
                });
            }
            else
            {
                DeleteButton.Visible = true;
                OpenButton.BackgroundImage = IxleTec.Properties.Resources.editorder;
            }
        }

        /// <summary>
        /// Deletes the selected local job file and its drafts. The job number is read from column 1
        /// and the file name from column 0 of the same first selected row.
        /// </summary>
        private void DeleteButton_Click(object sender, EventArgs e)
        {
            string localJobNumber = "";
            if (TransferTabControl.SelectedTab == JambscanOpenTab)
            {
                int[] selectedIndexes = JambscanGrid.Selection.GetSelectionRegion().GetRowsIndex();


                if (selectedIndexes.Length > 0)
                {
                    int selectedRow = selectedIndexes[0];
                    if (JambscanGrid[selectedRow, 1].Value != null)
                    {
                        localJobNumber = JambscanGrid[selectedRow, 1].Value.ToString();
                    }
                }

                if (localJobNumber != "")
                {
                    string activeJob = ConfigSettings.JobsPath + "\\" + JambscanGrid[selectedIndexes[0], 0].Value;
                    // The existence check runs before the prompt, so no question is asked when the
                    // file is missing. Deletion needs both a present file and a Yes answer.
                    if (File.Exists(activeJob) == true
                        && MessageBox.Show("Are you sure you want to delete this job?", "Confirm", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        File.Delete(activeJob);
                        FileSystem.DeleteDrafts(localJobNumber);
                        // Both grids are reloaded: the local row disappears, and the online icon
                        // for that job returns to button_off.
                        LoadOnecutJobs();
                        LoadLocalJobs();
                    }
                }
            }
        }

        /// <summary>
        /// Hides the online grid while its rows are rebuilt and shows it again afterwards. This
        /// runs on the UI thread, so the wait cursor covers the time until RefreshOneCutJobs and
        /// the reload return.
        /// </summary>
        private void RefreshButton_Click(object sender, EventArgs e)
        {
            OneCutGrid.Hide();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            Repository.RefreshOneCutJobs(false);
            LoadOnecutJobs();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            OneCutGrid.Show();
        }
    }
}
