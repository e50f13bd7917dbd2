using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace IxleTec.Tests
{
    /// <summary>
    /// Answers the modal dialogs the program opens while it is in use: every 50 ms it closes the
    /// open dialogs with the answer given for their title (OK when none is given) and notes each
    /// one as "title: text".
    /// </summary>
    internal class Dialogs : IDisposable
    {
        private readonly Timer timer = new Timer();
        private readonly Dictionary<string, DialogResult> answers;
        public readonly List<string> Seen = new List<string>();

        private readonly bool onlyListed;

        public Dialogs(Dictionary<string, DialogResult> answers, bool onlyListed = false)
        {
            this.answers = answers;
            this.onlyListed = onlyListed;
            timer.Interval = 50;
            timer.Tick += delegate { AnswerOpenDialogs(); };
            timer.Start();
        }

        private void AnswerOpenDialogs()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (!form.Modal || form.DialogResult != DialogResult.None || (onlyListed && !answers.ContainsKey(form.Text)))
                {
                    continue;
                }
                // Mono draws the message box text itself and keeps it in this field.
                FieldInfo textField = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Seen.Add(form.Text + ": " + (textField == null ? form.GetType().Name : textField.GetValue(form)));
                DialogResult answer;
                form.DialogResult = answers.TryGetValue(form.Text, out answer) ? answer : DialogResult.OK;
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
