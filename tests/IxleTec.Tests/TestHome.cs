using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using IxleTec.Models;
using IxleTec.Persistence;

namespace IxleTec.Tests
{
    /// <summary>
    /// An empty home folder for the program, as on a new tablet: while it lives, the program's
    /// ApplicationData (Mono: $XDG_CONFIG_HOME) points into a new scratch folder, and each Start
    /// is a new start of the program. Dispose goes back to the run's own home.
    /// </summary>
    internal sealed class TestHome : IDisposable
    {
        private readonly string root;
        private readonly string previousConfigHome;

        public TestHome()
        {
            UseProgramConfig();
            root = Path.Combine(Path.GetTempPath(), "ixletec-home-" + Guid.NewGuid().ToString("N"));
            previousConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(root, ".config"));
            Reset();
        }

        /// <summary>
        /// The HomePad folder the program keeps its settings, jobs and database in.
        /// </summary>
        public string HomePad
        {
            get { return Path.Combine(root, ".config", "Fensaren Digital", "HomePad"); }
        }

        /// <summary>
        /// Puts a settings.xml holding the user name into the empty home, as a tablet that was
        /// signed in before has it.
        /// </summary>
        public void SaveUserName(string userName)
        {
            Directory.CreateDirectory(HomePad);
            string shipped = File.ReadAllText(Path.Combine(Application.StartupPath, "settings.xml"));
            File.WriteAllText(Path.Combine(HomePad, "settings.xml"), shipped.Replace("<username></username>", "<username>" + userName + "</username>"));
        }

        /// <summary>
        /// Starts the program anew as Program.Main does, without showing the window: the settings
        /// are read again (first use creates the HomePad folders) and the central database is the
        /// one the config file names.
        /// </summary>
        public void Start()
        {
            Reset();
            ConfigSettings.ConnectionString = ConfigurationManager.AppSettings["ConnectionString"];
        }

        /// <summary>
        /// The start's offer to download the online jobs not on the tablet, as "title: text", or
        /// null when the start made none.
        /// </summary>
        public string DownloadOffer { get; private set; }

        /// <summary>
        /// Starts the program anew and opens its main window, then waits for the work the window
        /// starts in the background. The start's offer to download the online jobs not on the
        /// tablet is answered as told (No keeps the tablet empty).
        /// </summary>
        public MainPage StartMainPage(DialogResult downloadOfferAnswer = DialogResult.No)
        {
            Start();
            MainPage mainPage = MainPage.GetInstance();
            mainPage.Show();
            Application.DoEvents();
            Thread startThread = (Thread)typeof(MainPage).GetField("startThread", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(mainPage);
            if (startThread != null && !startThread.Join(TimeSpan.FromMinutes(2)))
            {
                throw new TimeoutException("The start did not finish.");
            }
            DownloadOffer = null;
            using (Dialogs dialogs = new Dialogs(new Dictionary<string, DialogResult> { { "Download Jobs", downloadOfferAnswer } }))
            {
                DateTime end = DateTime.Now.AddSeconds(30);
                while (MainPage.AskForDownloadSync && DateTime.Now < end)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                DownloadOffer = dialogs.Seen.FirstOrDefault(seen => seen.StartsWith("Download Jobs: "));
            }
            return mainPage;
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", previousConfigHome);
            Reset();
            try
            {
                Directory.Delete(root, true);
            }
            catch (IOException)
            {
            }
        }

        /// <summary>
        /// Forgets the program's process-wide state: settings, data layer and main window.
        /// </summary>
        private static void Reset()
        {
            if (GetStatic(typeof(MainPage), "instance") is MainPage mainPage)
            {
                foreach (Form owned in mainPage.OwnedForms)
                {
                    owned.Dispose();
                }
                mainPage.Dispose();
            }
            SetStatic(typeof(MainPage), "instance", null);
            SetStatic(typeof(ConfigSettings), "instance", null);
            SetStatic(typeof(DataLayer), "m_instance", null);
        }

        /// <summary>
        /// The program reads its settings from IxleTec.exe.config; under the test runner Mono
        /// reads the runner's config file, so a config system reading the program's one is put in
        /// its place. Mono's System.Web puts its own config system in place on first use (by
        /// HttpUtility), so that happens first.
        /// </summary>
        private static void UseProgramConfig()
        {
            if (ConfigurationManager.AppSettings["ConnectionString"] != null)
            {
                return;
            }
            System.Web.HttpUtility.UrlEncode("a b");
            Type clientConfigSystem = typeof(ConfigurationManager).Assembly.GetType("System.Configuration.ClientConfigurationSystem");
            object configSystem = Activator.CreateInstance(clientConfigSystem, true);
            clientConfigSystem.GetField("cfg", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(configSystem, ConfigurationManager.OpenExeConfiguration(Path.Combine(Application.StartupPath, "IxleTec.exe")));
            SetStatic(typeof(ConfigurationManager), "configSystem", configSystem);
            if (ConfigurationManager.AppSettings["ConnectionCheckHosts"] == null)
            {
                throw new InvalidOperationException("The program's config file is not in use; the program would reach outside hosts.");
            }
        }

        private static object GetStatic(Type type, string name)
        {
            return type.GetField(name, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        }

        private static void SetStatic(Type type, string name, object value)
        {
            type.GetField(name, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, value);
        }
    }
}
