/*
 * Shows a door's notes in a read-only text box that is filled once at construction. When the door
 * has no notes, the control collapses to zero height so it takes no space. GetLabels and
 * GetTextBoxes return the matching controls among its direct children.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using IxleTec.Models;
using IxleTec.Persistence;

namespace IxleTec
{
    public partial class PrintedNotes : UserControl
    {
        Door door;

        public PrintedNotes(Door door)
        {
            InitializeComponent();
            this.door = door;
            PopulateFields();
        }

        private void PopulateFields()
        {
            if (!string.IsNullOrEmpty(door.Notes))
            {
                NotesTextBox.Text = door.Notes;
            }
            else
            {
                NotesTextBox.Text = "";
                this.Height = 0;
            }
        }

        /// <summary>
        /// Returns str unchanged when it is null or no longer than size, and otherwise its first
        /// size characters, so "abcdef" with 3 gives "abc".
        /// </summary>
        private string Truncate(string str, int size)
        {
            if (str != null && str.Length > size)
            {
                str = str.Substring(0, size);
            }
            return str;
        }

        public List<Label> GetLabels()
        {
            List<Label> labels = new List<Label>();
            // Only this control's own Controls collection is scanned. It holds just NotesTextBox,
            // so this list comes back empty.
            foreach (Control control in this.Controls)
            {
                if (control is Label)
                {
                    labels.Add((Label)control);
                }
            }
            return labels;
        }

        public List<TextBox> GetTextBoxes()
        {
            List<TextBox> textboxes = new List<TextBox>();
            foreach (Control control in this.Controls)
            {
                if (control is TextBox)
                {
                    textboxes.Add((TextBox)control);
                }
            }
            return textboxes;
        }
    }
}
