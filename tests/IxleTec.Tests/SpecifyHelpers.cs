using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IxleTec.Models;
using Xunit;

namespace IxleTec.Tests
{
    /// <summary>
    /// A job built in code for the specification pages, the page on show, and the message box a
    /// click brings up.
    /// </summary>
    internal static class SpecifyHelpers
    {
        internal static Door AddDoor(Job job, string system, string swing, int hinges, string boring)
        {
            Door door = new Door(job);
            door.OpeningNumber = (job.Doors.Count + 1).ToString();
            door.System = system;
            door.Swing = swing;
            door.HingesPerDoor = hinges;
            door.LocksetBoring = boring;
            door.Family = "Interior Molded";
            door.Core = "Hollow Core";
            door.HingeRadius = "5/8";
            door.HingeSize = 3.5;
            door.Backset = "None";
            door.HandleBackset = 2.375;
            door.Thickness = 1.375;
            door.Reveal = "Standard";
            door.Track = "Standard Track";
            job.Doors.Add(door);
            return door;
        }

        /// <summary>
        /// Single swing, double swing, pocket and bypass doors, specified.
        /// </summary>
        internal static Job MakeJob()
        {
            // The program's start reads its settings first, which makes the user data folder the
            // local database is copied to.
            Assert.NotNull(ConfigSettings.SettingsPath);
            Job job = new Job();
            job.PoNumber = "90" + DateTime.Now.Ticks % 10000;
            job.IsPrimary = true;
            job.CustomerLastName = "Ramirez";
            job.CustomerFirstName = "Ana";
            AddDoor(job, "Single Swing", "Right", 3, "Standard");
            AddDoor(job, "Double Swing", "Left", 3, "Standard");
            AddDoor(job, "Pocket", null, 0, "Standard");
            AddDoor(job, "2-Door Bypass", null, 0, "Standard");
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
