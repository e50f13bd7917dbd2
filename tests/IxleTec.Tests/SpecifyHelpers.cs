using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IxleTec.Models;

namespace IxleTec.Tests
{
    /// <summary>
    /// The specification page on show, a click on it, and the message box a click brings up.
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

        internal static void Click(Control page, string buttonName)
        {
            Reach.Click(page, buttonName);
            Application.DoEvents();
        }

        /// <summary>
        /// Runs the action, answering the dialogs it shows with OK; returns the first one's text,
        /// or null when none was shown.
        /// </summary>
        internal static string CloseMessageBox(Action action)
        {
            using (Dialogs dialogs = new Dialogs(new Dictionary<string, DialogResult>()))
            {
                action();
                return dialogs.Seen.Select(seen => seen.Substring(seen.IndexOf(": ") + 2)).FirstOrDefault();
            }
        }

        /// <summary>
        /// The door as the saved job file holds it.
        /// </summary>
        internal static Door ReadBack(Job job, int index)
        {
            Job saved = IxleTec.XmlSerialization.JobXmlSerializer.ReadJobFromFile(ConfigSettings.JobsPath + "\\" + job.FileName);
            return (Door)saved.Doors[index];
        }
    }
}
