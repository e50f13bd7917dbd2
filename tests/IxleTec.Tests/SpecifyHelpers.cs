using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IxleTec.Models;

namespace IxleTec.Tests
{
    /// <summary>
    /// The specification page on show, its controls, and the message box a click brings up.
    /// </summary>
    internal static class SpecifyHelpers
    {
        /// <summary>
        /// A job with one specified pocket door, built in code: the seed catalogue has no pocket
        /// system.
        /// </summary>
        internal static Job PocketJob()
        {
            Job job = new Job();
            job.PoNumber = "90" + DateTime.Now.Ticks % 10000;
            job.IsPrimary = true;
            Door door = new Door(job);
            door.OpeningNumber = "1";
            door.System = "Pocket";
            door.Family = "Interior Molded";
            door.LocksetBoring = "Standard";
            door.HingeRadius = "5/8";
            door.Thickness = 1.375;
            job.Doors.Add(door);
            return job;
        }

        internal static void Open(Job job, Door door)
        {
            MainPage mainPage = MainPage.GetInstance();
            mainPage.Show();
            MainPage.OpenSpecifyDoorPage(job, door);
            Application.DoEvents();
        }

        /// <summary>
        /// The page the main window shows.
        /// </summary>
        internal static UserControl Page()
        {
            return StartTests.Descendants(MainPage.GetInstance()).OfType<UserControl>()
                .Single(c => c.Parent != null && c.Parent.Parent == MainPage.GetInstance());
        }

        /// <summary>
        /// The page's control of that name; the banner's own controls are left out.
        /// </summary>
        internal static T Find<T>(Control page, string name) where T : Control
        {
            return (T)StartTests.Descendants(page).Single(c => c.Name == name && !(c.Parent is HeaderControl));
        }

        internal static void Click(Control page, string buttonName)
        {
            Find<Button>(page, buttonName).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Runs the action and closes the first message box it shows; returns the box's text, or
        /// null when none was shown.
        /// </summary>
        internal static string CloseMessageBox(Action action)
        {
            string text = null;
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                if (box != null)
                {
                    timer.Stop();
                    text = box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                        .Where(f => f.FieldType == typeof(string))
                        .Select(f => (string)f.GetValue(box))
                        .FirstOrDefault(s => !string.IsNullOrEmpty(s) && s != box.Text);
                    box.Close();
                }
            };
            timer.Start();
            action();
            timer.Stop();
            timer.Dispose();
            return text;
        }

        internal static Door ReadBack(Job job, int index)
        {
            Job saved = IxleTec.XmlSerialization.JobXmlSerializer.ReadJobFromFile(ConfigSettings.JobsPath + "\\" + job.FileName);
            return (Door)saved.Doors[index];
        }
    }
}
