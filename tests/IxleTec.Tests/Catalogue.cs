using System.Configuration;

using IxleTec.Models;
using IxleTec.Persistence;

namespace IxleTec.Tests
{
    /// <summary>
    /// Fills the local catalogue from the central database stand-in, as the program's start does for the
    /// store's user, once per test run.
    /// </summary>
    internal static class Catalogue
    {
        private static bool loaded = false;

        public static void Load()
        {
            if (loaded)
            {
                return;
            }
            Configuration config = ConfigurationManager.OpenExeConfiguration(typeof(MainPage).Assembly.Location);
            ConfigSettings.ConnectionString = config.AppSettings.Settings["ConnectionString"].Value;
            ConfigSettings.JambScanUser = DataLayer.GetInstance().GetUser("measurer@example.com");
            DataLayer.GetInstance().IsLocalDbCurrent(ConfigSettings.CurrentVersion);
            DataLayer.GetInstance().UpdateLocalTables();
            loaded = true;
        }
    }
}
