using System;
using System.Data.Odbc;

using IxleTec.Models;
using Xunit;

namespace IxleTec.Tests
{
    /// <summary>
    /// One start of the program on a new tablet whose settings.xml holds the seed user's name: the
    /// main window signs the user in, copies the catalogue and counts the online jobs. Needs the
    /// central database and FTP stand-ins (stubs/remote-db/start.sh).
    /// </summary>
    public sealed class SignedInStart : IDisposable
    {
        internal const string SeedUser = "measurer@example.com";

        internal readonly TestHome Home = new TestHome();

        public SignedInStart()
        {
            Home.SaveUserName(SeedUser);
            Home.StartMainPage();
        }

        /// <summary>
        /// A connection to the central database, as the program's config names it.
        /// </summary>
        internal static OdbcConnection OpenCentralDatabase()
        {
            OdbcConnection connection = new OdbcConnection(ConfigSettings.ConnectionString);
            connection.Open();
            return connection;
        }

        public void Dispose()
        {
            Home.Dispose();
        }
    }

    [CollectionDefinition("Signed-in start")]
    public class SignedInStartCollection : ICollectionFixture<SignedInStart>
    {
    }
}
