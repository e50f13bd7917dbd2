using System;
using System.Configuration;
using System.Windows.Forms;

using IxleTec.Models;

namespace IxleTec
{
    static class Program
    {
        /// <summary>
        /// The program's start: reads the machine's settings from the exe's config file, then
        /// shows the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            string connectionString = ConfigurationManager.AppSettings["ConnectionString"];
            if (connectionString != null)
            {
                ConfigSettings.ConnectionString = connectionString;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(MainPage.GetInstance());
        }
    }
}
