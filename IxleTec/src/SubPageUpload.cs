/*
 * Lists finished job files in a grid, shows the openings of the selected job and uploads that job
 * online. On load the control needs a web connection, else it goes back to the menu; it then drops
 * the USB tab and builds the online tab's job and door grids. LoadUploadOnecutJobs fills the job
 * grid and maps each row's first cell to its job file name. Selecting a row reads that file into
 * currentJob and lists its doors. The upload button then sends currentJob and, on success, runs
 * the quote, save, delete-prompt and page-reopen steps in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.Collections;
using SourceGrid;
using System.Diagnostics;
using IxleTec.Persistence;
using IxleTec.Models;
using IxleTec.XmlSerialization;
using Phidgets;
using Phidgets.Events;
using System.Net.Sockets;
using IxleTec.Properties;

namespace IxleTec
{
    public partial class SubPageUpload : UserControl
    {
        /// <summary>
        /// Name of the job last loaded by a selection handler: a PO number from
        /// UploadGrid_SelectionChanged or a file name from OneCutUploadGrid_SelectionChanged. Both
        /// handlers compare against it to skip reloading the same job.
        /// </summary>
        String currentJobName = "";
        /// <summary>
        /// Job read by the last selection handler; the upload methods do nothing while it is null,
        /// and UploadToHomeSource uploads, quotes and saves this object.
        /// </summary>
        Job currentJob;
        /// <summary>
        /// The file name of each listed job, keyed by its row's PO number cell, which moves with
        /// the row when the grid sorts.
        /// </summary>
        Hashtable uploadFileNames = new Hashtable();

        public SubPageUpload()
        {
            InitializeComponent();
        }

        private void SubPageUpload_Load(object sender, EventArgs e)
        {
            // Without a connection the control returns to the menu before any grid is built or any
            // job file is read.
            if (!Utilities.isConnectionAvailable())
            {
                MessageBox.Show(this, "No web connection has been detected.  \nPlease establish an Internet connection before uploading.", "Error");
                MainPage.OpenMenuPage();
                return;
            }

            // Removing the USB page leaves the online page as the only tab the user can pick.
            TransferTabControl.TabPages.Remove(JambscanOpenTab);
            // Mono leaves the tab that moves into the removed one's place hidden.
            OneCutUploadTab.Show();
            // If the connection is gone by this second check, the online tab is removed instead of
            // drawn. LoadUploadOnecutJobs still runs, and it draws the job grid's headers itself.
            if (Utilities.isConnectionAvailable())
            {
                DrawOneCutUploadGrid();
                DrawOneCutDoorGrid();
            }
            else
            {
                TransferTabControl.TabPages.Remove(OneCutUploadTab);
            }
            LoadUploadOnecutJobs();
        }

        /// <summary>
        /// Row selection with multi-selection off gives at most one selected row, so the handlers
        /// can treat the first selected index as the only one.
        /// </summary>
        private void DrawUploadGrid()
        {
            UploadGrid.BorderStyle = BorderStyle.FixedSingle;
            UploadGrid.SelectionMode = GridSelectionMode.Row;
            UploadGrid.Selection.EnableMultiSelection = false;

            // One view object is shared by every header cell of this grid, so changing it restyles
            // all of them together.
            SourceGrid.Cells.Views.ColumnHeader viewCol = new SourceGrid.Cells.Views.ColumnHeader();
            //set header column colors and text
            DevAge.Drawing.VisualElements.ColumnHeader backCol = new DevAge.Drawing.VisualElements.ColumnHeader();
            backCol.BackColor = System.Drawing.Color.SteelBlue;
            backCol.Border = DevAge.Drawing.RectangleBorder.NoBorder;

            viewCol.Background = backCol;
            viewCol.ForeColor = System.Drawing.Color.White;
            viewCol.Font = new System.Drawing.Font("Nina", 12, System.Drawing.FontStyle.Bold);

            // The column count is set before any header cell is assigned. Inserting row 0 with
            // FixedRows 1 makes it the header row, so job rows start at index 1.
            UploadGrid.ColumnsCount = 4;
            UploadGrid.FixedRows = 1;
            UploadGrid.Rows.Insert(0);

            SourceGrid.Cells.ColumnHeader header;
            header = new SourceGrid.Cells.ColumnHeader("PO Number");
            header.View = viewCol;
            UploadGrid[0, 0] = header;

            header = new SourceGrid.Cells.ColumnHeader("Customer");
            header.View = viewCol;
            UploadGrid[0, 1] = header;

            header = new SourceGrid.Cells.ColumnHeader("# Doors");
            header.View = viewCol;
            UploadGrid[0, 2] = header;

            header = new SourceGrid.Cells.ColumnHeader("Type");
            header.View = viewCol;
            UploadGrid[0, 3] = header;

            UploadGrid.Columns[0].MinimalWidth = 111;
            UploadGrid.Columns[1].MinimalWidth = 111;
            UploadGrid.Columns[2].MinimalWidth = 108;
            UploadGrid.Columns[3].MinimalWidth = 90;

            // Each selection change reloads the door grid from the chosen job's file.
            UploadGrid.Selection.SelectionChanged += new SourceGrid.RangeRegionChangedEventHandler(UploadGrid_SelectionChanged);
        }

        /// <summary>
        /// Five columns, with Uploaded at index 2, put Type at index 4 rather than 3 as in
        /// UploadGrid; LoadUploadOnecutJobs writes cells by these indexes.
        /// </summary>
        private void DrawOneCutUploadGrid()
        {
            OnecutUploadGrid.BorderStyle = BorderStyle.FixedSingle;
            OnecutUploadGrid.SelectionMode = GridSelectionMode.Row;
            OnecutUploadGrid.Selection.EnableMultiSelection = false;

            SourceGrid.Cells.Views.ColumnHeader viewCol = new SourceGrid.Cells.Views.ColumnHeader();
            //set header column colors and text
            DevAge.Drawing.VisualElements.ColumnHeader backCol = new DevAge.Drawing.VisualElements.ColumnHeader();
            backCol.BackColor = System.Drawing.Color.SteelBlue;
            backCol.Border = DevAge.Drawing.RectangleBorder.NoBorder;

            viewCol.Background = backCol;
            viewCol.ForeColor = System.Drawing.Color.White;
            viewCol.Font = new System.Drawing.Font("Nina", 12, System.Drawing.FontStyle.Bold);

            OnecutUploadGrid.ColumnsCount = 5;
            OnecutUploadGrid.FixedRows = 1;
            OnecutUploadGrid.Rows.Insert(0);

            SourceGrid.Cells.ColumnHeader header;
            header = new SourceGrid.Cells.ColumnHeader("PO Number");
            header.View = viewCol;
            OnecutUploadGrid[0, 0] = header;

            header = new SourceGrid.Cells.ColumnHeader("Customer");
            header.View = viewCol;
            OnecutUploadGrid[0, 1] = header;

            header = new SourceGrid.Cells.ColumnHeader("Uploaded");
            header.View = viewCol;
            OnecutUploadGrid[0, 2] = header;

            header = new SourceGrid.Cells.ColumnHeader("# Doors");
            header.View = viewCol;
            OnecutUploadGrid[0, 3] = header;

            header = new SourceGrid.Cells.ColumnHeader("Type");
            header.View = viewCol;
            OnecutUploadGrid[0, 4] = header;

            OnecutUploadGrid.Columns[0].MinimalWidth = 165;
            OnecutUploadGrid.Columns[1].MinimalWidth = 100;
            OnecutUploadGrid.Columns[2].MinimalWidth = 100;
            OnecutUploadGrid.Columns[3].MinimalWidth = 80;
            OnecutUploadGrid.Columns[4].MinimalWidth = 100;

            // A selection change looks up the row's file name and fills OnecutDoorGrid from it.
            OnecutUploadGrid.Selection.SelectionChanged += new SourceGrid.RangeRegionChangedEventHandler(OneCutUploadGrid_SelectionChanged);
        }

        /// <summary>
        /// Three columns for customer, opening number and room, with a fixed header row so door
        /// rows start at index 1.
        /// </summary>
        private void DrawDoorGrid()
        {
            DoorGrid.BorderStyle = BorderStyle.FixedSingle;
            DoorGrid.SelectionMode = GridSelectionMode.Row;
            DoorGrid.Selection.EnableMultiSelection = false;

            SourceGrid.Cells.Views.ColumnHeader viewCol = new SourceGrid.Cells.Views.ColumnHeader();
            //set header column colors and text
            DevAge.Drawing.VisualElements.ColumnHeader backCol = new DevAge.Drawing.VisualElements.ColumnHeader();
            backCol.BackColor = System.Drawing.Color.SteelBlue;
            backCol.Border = DevAge.Drawing.RectangleBorder.NoBorder;

            viewCol.Background = backCol;
            viewCol.ForeColor = System.Drawing.Color.White;
            viewCol.Font = new System.Drawing.Font("Nina", 12, System.Drawing.FontStyle.Bold);

            DoorGrid.ColumnsCount = 3;
            DoorGrid.FixedRows = 1;
            DoorGrid.Rows.Insert(0);

            SourceGrid.Cells.ColumnHeader header;
            header = new SourceGrid.Cells.ColumnHeader("Customer");
            header.View = viewCol;
            DoorGrid[0, 0] = header;

            header = new SourceGrid.Cells.ColumnHeader("Opening #");
            header.View = viewCol;
            DoorGrid[0, 1] = header;

            header = new SourceGrid.Cells.ColumnHeader("Room");
            header.View = viewCol;
            DoorGrid[0, 2] = header;

            DoorGrid.Columns[0].MinimalWidth = 125;
            DoorGrid.Columns[1].MinimalWidth = 125;
            DoorGrid.Columns[2].MinimalWidth = 125;
        }

        /// <summary>
        /// Same layout as DoorGrid; OneCutUploadGrid_SelectionChanged fills it from row 1 down.
        /// </summary>
        private void DrawOneCutDoorGrid()
        {
            OnecutDoorGrid.BorderStyle = BorderStyle.FixedSingle;
            OnecutDoorGrid.SelectionMode = GridSelectionMode.Row;
            OnecutDoorGrid.Selection.EnableMultiSelection = false;

            SourceGrid.Cells.Views.ColumnHeader viewCol = new SourceGrid.Cells.Views.ColumnHeader();
            //set header column colors and text
            DevAge.Drawing.VisualElements.ColumnHeader backCol = new DevAge.Drawing.VisualElements.ColumnHeader();
            backCol.BackColor = System.Drawing.Color.SteelBlue;
            backCol.Border = DevAge.Drawing.RectangleBorder.NoBorder;

            viewCol.Background = backCol;
            viewCol.ForeColor = System.Drawing.Color.White;
            viewCol.Font = new System.Drawing.Font("Nina", 12, System.Drawing.FontStyle.Bold);

            OnecutDoorGrid.ColumnsCount = 3;
            OnecutDoorGrid.FixedRows = 1;
            OnecutDoorGrid.Rows.Insert(0);

            SourceGrid.Cells.ColumnHeader header;
            header = new SourceGrid.Cells.ColumnHeader("Customer");
            header.View = viewCol;
            OnecutDoorGrid[0, 0] = header;

            header = new SourceGrid.Cells.ColumnHeader("Opening #");
            header.View = viewCol;
            OnecutDoorGrid[0, 1] = header;

            header = new SourceGrid.Cells.ColumnHeader("Room");
            header.View = viewCol;
            OnecutDoorGrid[0, 2] = header;

            OnecutDoorGrid.Columns[0].MinimalWidth = 125;
            OnecutDoorGrid.Columns[1].MinimalWidth = 125;
            OnecutDoorGrid.Columns[2].MinimalWidth = 125;
        }

        private void LoadUploadOnecutJobs()
        {
            ArrayList finishedJobs = FileSystem.GetFinishedJobFilesFromJambscan();
            // Clearing the rows also removes the header row, so the grid is redrawn right after.
            // The map is cleared at the same time, so it only holds cells of rows now shown.
            OnecutUploadGrid.Rows.Clear();
            uploadFileNames.Clear();
            DrawOneCutUploadGrid();

            // rowCount only rises for jobs that pass the null check, so rows stay contiguous: with
            // three jobs where the second has no PO number, rows 1 and 2 are filled.
            int rowCount = 0;
            foreach (Job job in finishedJobs)
            {
                if (job != null && job.PoNumber != null)
                {
                    rowCount++;
                    string jobName = job.PoNumber;
                    if (job.CustomerLastName != null && job.CustomerLastName.Length > 0)
                    {
                        jobName = jobName + ", " + job.CustomerLastName;
                    }
                    if (job.Doors.Count > 0)
                    {
                        jobName = jobName + " (" + job.Doors.Count.ToString() + " doors)";
                    }

                    DateTime uploadTime = FileSystem.GetUploadDateTime(job);
                    string uploadDate = "";
                    // A tick count of zero, the value of default(DateTime), leaves the Uploaded
                    // cell empty instead of showing a date.
                    if (uploadTime.Ticks > 0)
                    {
                        uploadDate = uploadTime.ToShortDateString();
                    }

                    // A grid is filled only if it already has columns. UploadGrid gets columns
                    // only from DrawUploadGrid.
                    if (UploadGrid.ColumnsCount > 0)
                    {
                        UploadGrid.Rows.Insert(rowCount);
                        UploadGrid[rowCount, 0] = new SourceGrid.Cells.Cell(job.PoNumber, typeof(String));
                        UploadGrid[rowCount, 1] = new SourceGrid.Cells.Cell(job.CustomerLastName, typeof(String));
                        UploadGrid[rowCount, 2] = new SourceGrid.Cells.Cell(job.Doors.Count.ToString(), typeof(String));
                        // IsComplete is tested first, so a job that is both complete and quoted
                        // shows "Measured"; a job that is neither gets an empty cell.
                        if (job.IsComplete)
                        {
                            UploadGrid[rowCount, 3] = new SourceGrid.Cells.Cell("Measured", typeof(String));
                        }
                        else if (job.IsQuoted)
                        {
                            UploadGrid[rowCount, 3] = new SourceGrid.Cells.Cell("Quoted", typeof(String));
                        }
                        else
                        {
                            UploadGrid[rowCount, 3] = new SourceGrid.Cells.Cell("", typeof(String));
                        }
                    }
                    if (OnecutUploadGrid.ColumnsCount > 0)
                    {
                        OnecutUploadGrid.Rows.Insert(rowCount);
                        OnecutUploadGrid[rowCount, 0] = new SourceGrid.Cells.Cell(job.PoNumber, typeof(String));
                        // The key is the cell object just stored, not its text, so two jobs with
                        // the same PO number keep separate file names, and the mapping follows the
                        // cell when the grid sorts.
                        uploadFileNames[OnecutUploadGrid[rowCount, 0]] = job.FileName;
                        OnecutUploadGrid[rowCount, 1] = new SourceGrid.Cells.Cell(job.CustomerLastName, typeof(String));
                        OnecutUploadGrid[rowCount, 2] = new SourceGrid.Cells.Cell(uploadDate, typeof(String));
                        OnecutUploadGrid[rowCount, 3] = new SourceGrid.Cells.Cell(job.Doors.Count.ToString(), typeof(String));
                        if (job.IsComplete)
                        {
                            OnecutUploadGrid[rowCount, 4] = new SourceGrid.Cells.Cell("Measured", typeof(String));
                        }
                        else if (job.IsQuoted)
                        {
                            OnecutUploadGrid[rowCount, 4] = new SourceGrid.Cells.Cell("Quoted", typeof(String));
                        }
                        else
                        {
                            OnecutUploadGrid[rowCount, 4] = new SourceGrid.Cells.Cell("", typeof(String));
                        }
                    }
                }
            }

            // Only UploadGrid is autosized here; OnecutUploadGrid keeps the minimal widths set in
            // DrawOneCutUploadGrid.
            UploadGrid.AutoSizeCells();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            MainPage.OpenMenuPage();
        }

        private void UploadButton_Click(object sender, EventArgs e)
        {
            // The wait cursor covers the whole upload, including any dialogs, until the reset
            // below.
            this.Cursor = Cursors.WaitCursor;
            // The page name decides the path, not its index, since Load removes pages and shifts
            // the indexes of those left.
            if (TransferTabControl.TabPages[TransferTabControl.SelectedIndex].Name == "OneCutUploadTab")
            {
                UploadToHomeSource();
            }
            else
            {
                UploadToThumbDrive();
            }
            this.Cursor = Cursors.Arrow;            
        }

        private void UploadToHomeSource()
        {
            // An empty name means no row is selected; both this and a loaded job are needed before
            // anything is sent.
            String selectedJobName = GetJobNameFromOnecutUploadGrid();
            if (selectedJobName.Length > 0 && currentJob != null)
            {
                // The quote form is shown before the upload, but its result is only acted on after
                // the upload succeeds.
                DialogResult quoteFormResult = ShowQuoteForm();
                // An empty string means success. Any other text is shown as the failure message,
                // and the job is neither saved nor quoted.
                String uploadError = DataLayer.GetInstance().UploadJob(currentJob);
                if (uploadError.Length == 0)
                {
                    // The cursor is reset here so the dialogs that follow don't show the wait
                    // cursor.
                    this.Cursor = Cursors.Arrow;
                    ShowUploadSuccessDialog();
                    QuoteIfNeeded(quoteFormResult);
                    // Saving after a successful upload records the upload time that
                    // LoadUploadOnecutJobs shows in the Uploaded column.
                    SaveJobToFile();
                    // The prompt gets the file name without its extension: "job42.xml" yields
                    // "job42".
                    ShowDeletePopupIfNeeded(System.IO.Path.GetFileNameWithoutExtension(currentJob.FileName));
                    MainPage.OpenUploadPage();
                }
                else
                {
                    MessageBox.Show(this, uploadError, "Failure");
                }
            }
        }

        private void QuoteIfNeeded(DialogResult quoteFormResult)
        {
            // Both OK and Yes count as a request for the quote email; any other result skips it.
            if (quoteFormResult == DialogResult.OK || quoteFormResult == DialogResult.Yes)
            {
                GenerateQuoteEmail();
            }
        }

        private void ShowDeletePopupIfNeeded(string jobName)
        {
            // The delete prompt appears only when the configuration setting is on.
            if (ConfigSettings.ShowDeletePopup)
            {
                ShowDeletePopup(jobName);
            }
        }


        /// <summary>
        /// Returns an empty string when no row is selected, which UploadToHomeSource treats as
        /// nothing to upload.
        /// </summary>
        private string GetJobNameFromOnecutUploadGrid()
        {
            String selectedJobName = "";
            int[] selectedIndexes = OnecutUploadGrid.Selection.GetSelectionRegion().GetRowsIndex();
            if (selectedIndexes.Length != 0)
            {
                int index = selectedIndexes[0];
                // Column 0 holds the PO number. The selection handler reads the job from the file
                // of that row.
                selectedJobName = OnecutUploadGrid[index, 0].Value.ToString();
            }
            return selectedJobName;
        }

        private DialogResult ShowQuoteForm()
        {
            SendQuoteForm sendQuoteForm = new SendQuoteForm(currentJob);
            // The form is modal and owned by this control, so the upload waits until it closes.
            return sendQuoteForm.ShowDialog(this);
        }

        private void ShowUploadSuccessDialog()
        {
            string message = "Upload successful. Would you like to open the job in HomeSource?";
            // Yes opens the job's web page by appending currentJob.Id to the address; No leaves
            // the page closed.
            DialogResult responseFromDialogResult = MessageBox.Show(this, message, "Complete", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (responseFromDialogResult == DialogResult.Yes)
            {
                Process.Start("https://jobs.example/job/edit/id/" + currentJob.Id);
            }
        }

        private void GenerateQuoteEmail()
        {
            GenerateEmail quoteEmail = new GenerateEmail();
            // The email is built from the job's Id, so it relies on currentJob carrying the Id it
            // has after UploadJob.
            quoteEmail.GenerateQuoteEmail(currentJob.Id);
        }

        private void SaveJobToFile()
        {
            // The job file is written first, then its upload time; both work on the same
            // currentJob.
            FileSystem.SaveJobToJambscan(currentJob, false);
            FileSystem.WriteUploadDateTime(currentJob);
        }

        private void ShowDeletePopup(string jobName)
        {
            string message = "Do you wish to delete this job from your HomePad?";
            // The second button, No, is the default, so pressing Enter keeps the job.
            DialogResult responseFromDialogResult = MessageBox.Show(this, message, "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button2);
            if (responseFromDialogResult == DialogResult.Yes)
            {
                FileSystem.DeleteJob(jobName);
                MessageBox.Show(this, "Job deleted.");
            }
        }

        private void UploadToThumbDrive()
        {
            String selectedJobName = "";
            // The PO number is read from the selected row of UploadGrid, the grid of the USB tab.
            int[] selectedIndexes = UploadGrid.Selection.GetSelectionRegion().GetRowsIndex();
            if (selectedIndexes.Length != 0)
            {
                int index = selectedIndexes[0];
                selectedJobName = UploadGrid[index, 0].Value.ToString();
            }
            if (selectedJobName.Length > 0 && currentJob != null)
            {
                ArrayList uploadNotes = new ArrayList();
                for (int rowIndex = 1; rowIndex < DoorGrid.RowsCount; rowIndex++)
                {
                    String note = ((SourceGrid.Cells.Cell)DoorGrid[rowIndex, 1]).ToString();
                    uploadNotes.Add(note);
                }
            }
        }

        private void AddJobButton_Click(object sender, EventArgs e)
        {
            String jobName = "";
            // The PO number in column 0 of the selected row names the job file to read.
            int[] indexes = UploadGrid.Selection.GetSelectionRegion().GetRowsIndex();
            if (indexes.Length != 0)
            {
                int index = indexes[0];
                jobName = UploadGrid[index, 0].Value.ToString();
            }
            int rows = 0;
            if (jobName.Length > 0)
            {
                // The file path is the jobs folder, a backslash, the PO number and ".xml": PO
                // "A100" reads "A100.xml" there.
                Job job = JobXmlSerializer.ReadJobFromFile(ConfigSettings.JobsPath + "\\" + jobName + ".xml");
                foreach (Door door in job.Doors)
                {
                    rows++;
                    // Doors go in at rows 1 onward without clearing, so they land above any door
                    // rows already listed.
                    DoorGrid.Rows.Insert(rows);
                    DoorGrid[rows, 0] = new SourceGrid.Cells.Cell(door.PoNumber, typeof(String));
                    DoorGrid[rows, 1] = new SourceGrid.Cells.Cell(door.OpeningNumber, typeof(String));
                    DoorGrid[rows, 2] = new SourceGrid.Cells.Cell(door.RoomLocation, typeof(String));
                    DoorGrid[rows, 3] = new SourceGrid.Cells.CheckBox(null, true);
                }
            }
        }

        private void RemoveDoorButton_Click(object sender, EventArgs e)
        {
            // Only the selected row is removed; with no selection nothing changes.
            int[] indexes = DoorGrid.Selection.GetSelectionRegion().GetRowsIndex();
            if (indexes.Length != 0)
            {
                int index = indexes[0];
                DoorGrid.Rows.Remove(index);
            }
        }

        private void UploadGrid_SelectionChanged(object sender, SourceGrid.RangeRegionChangedEventArgs e)
        {
            int[] indexes = UploadGrid.Selection.GetSelectionRegion().GetRowsIndex();
            if (indexes.Length != 0)
            {
                int index = indexes[0];
                String jobName = UploadGrid[index, 0].Value.ToString();
                // Selecting the row of the job already loaded leaves the door grid and currentJob
                // as they are.
                if (jobName != currentJobName)
                {
                    //Remove all doors from DoorGrid
                    while (DoorGrid.RowsCount > 1)
                    {
                        // Removing index 1 each time shifts the rows below up; a header plus three
                        // doors takes three removals, leaving only the header.
                        DoorGrid.Rows.Remove(1);
                    }

                    currentJobName = jobName;
                    // The file is found from the PO number with ".xml" added, unlike the online
                    // handler, which uses the stored file name.
                    Job job = JobXmlSerializer.ReadJobFromFile(ConfigSettings.JobsPath + "\\" + jobName + ".xml");
                    currentJob = job;
                    int rows = 0;
                    foreach (Door door in job.Doors)
                    {
                        rows++;
                        DoorGrid.Rows.Insert(rows);
                        DoorGrid[rows, 0] = new SourceGrid.Cells.Cell(door.PoNumber, typeof(String));
                        DoorGrid[rows, 1] = new SourceGrid.Cells.Cell(door.OpeningNumber, typeof(String));
                        DoorGrid[rows, 2] = new SourceGrid.Cells.Cell(door.RoomLocation, typeof(String));
                        DoorGrid[rows, 3] = new SourceGrid.Cells.CheckBox(null, true);
                    }
                }
            }
        }

        private void OneCutUploadGrid_SelectionChanged(object sender, SourceGrid.RangeRegionChangedEventArgs e)
        {
            int[] indexes = OnecutUploadGrid.Selection.GetSelectionRegion().GetRowsIndex();
            if (indexes.Length != 0)
            {
                int index = indexes[0];
                // The selected row's first cell is the key, so the file name found is that row's
                // job even after sorting.
                String jobFileName = (String)uploadFileNames[OnecutUploadGrid[index, 0]];
                // Picking the row of the job already loaded does nothing. The door list is rebuilt
                // and the file re-read only when the file changes.
                if (jobFileName != currentJobName)
                {
                    //Remove all doors from OnecutDoorGrid
                    while (OnecutDoorGrid.RowsCount > 1)
                    {
                        OnecutDoorGrid.Rows.Remove(1);
                    }

                    // currentJobName now holds a file name, which the next selection is compared
                    // against.
                    currentJobName = jobFileName;
                    // The stored file name is joined to the jobs folder as it is, with no
                    // extension added.
                    Job job = JobXmlSerializer.ReadJobFromFile(ConfigSettings.JobsPath + "\\" + jobFileName);
                    currentJob = job;
                    int rows = 0;
                    foreach (Door door in job.Doors)
                    {
                        rows++;
                        OnecutDoorGrid.Rows.Insert(rows);
                        // Every door row shows the job's customer last name rather than a value
                        // taken from the door.
                        OnecutDoorGrid[rows, 0] = new SourceGrid.Cells.Cell(job.CustomerLastName, typeof(String));
                        OnecutDoorGrid[rows, 1] = new SourceGrid.Cells.Cell(door.OpeningNumber, typeof(String));
                        OnecutDoorGrid[rows, 2] = new SourceGrid.Cells.Cell(door.RoomLocation, typeof(String));
                    }
                }
            }
        }

        private void UploadButton_MouseEnter(object sender, EventArgs e)
        {
            // The button shows its hover image while the pointer is over it, and LeaveMouse
            // restores the normal image.
            UploadButton.Image = Resources.uploadorder_over;
        }

        private void UploadButton_MouseLeave(object sender, EventArgs e)
        {
            UploadButton.Image = Resources.uploadorder;
        }

        private void UploadBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

        }
    }
}
