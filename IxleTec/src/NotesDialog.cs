using System;
using System.Windows.Forms;

using IxleTec.Models;

namespace IxleTec
{
    /// <summary>
    /// Edits a door's four notes. The boxes open filled from the door; the door itself is not
    /// changed here: on OK the caller copies the boxes it keeps back to the door and saves.
    /// </summary>
    public partial class NotesDialog : Form
    {
        public NotesDialog(Door door)
        {
            InitializeComponent();
            NotesTextBox.Text = door.Notes;
            ProductionNotesTextBox.Text = door.ProductionNotes;
            InstallNotesTextBox.Text = door.InstallNotes;
            HardwareNotesTextBox.Text = door.HardwareNotes;
        }
    }
}
