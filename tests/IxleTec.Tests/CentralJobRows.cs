using System;
using System.Collections.Generic;
using System.Data.Odbc;

namespace IxleTec.Tests
{
    /// <summary>
    /// The rows of one job in the central database (the job, its doors with their hardware, its
    /// dates and signature), read when made and put back as they were on Dispose, so that a test
    /// may upload the job.
    /// </summary>
    internal sealed class CentralJobRows : IDisposable
    {
        private const string DoorsOfJob = "(SELECT dor_id FROM door WHERE dor_job_id = ?)";

        // Children first, so that the doors are still there when their hardware goes.
        private static readonly string[,] Tables =
        {
            { "door_hardware_assoc", "hda_door_id IN " + DoorsOfJob },
            { "door", "dor_job_id = ?" },
            { "`date`", "dat_job_id = ?" },
            { "signature", "sig_job_id = ?" },
            { "job", "job_id = ?" },
        };

        private readonly int jobId;
        private readonly List<object[]>[] rows = new List<object[]>[Tables.GetLength(0)];

        public CentralJobRows(int jobId)
        {
            this.jobId = jobId;
            using (OdbcConnection connection = SignedInStart.OpenCentralDatabase())
            {
                for (int t = 0; t < rows.Length; t++)
                {
                    rows[t] = new List<object[]>();
                    using (OdbcDataReader reader = Command(connection, "SELECT * FROM " + Tables[t, 0] + " WHERE " + Tables[t, 1]).ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            object[] row = new object[reader.FieldCount];
                            reader.GetValues(row);
                            rows[t].Add(row);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the statement on the central database with the values as parameters.
        /// </summary>
        public static void Execute(string sql, params object[] values)
        {
            using (OdbcConnection connection = SignedInStart.OpenCentralDatabase())
            {
                OdbcCommand command = new OdbcCommand(sql, connection);
                foreach (object value in values)
                {
                    command.Parameters.Add(new OdbcParameter("", value));
                }
                command.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            using (OdbcConnection connection = SignedInStart.OpenCentralDatabase())
            using (OdbcTransaction transaction = connection.BeginTransaction())
            {
                for (int t = 0; t < rows.Length; t++)
                {
                    OdbcCommand delete = Command(connection, "DELETE FROM " + Tables[t, 0] + " WHERE " + Tables[t, 1]);
                    delete.Transaction = transaction;
                    delete.ExecuteNonQuery();
                }
                for (int t = rows.Length - 1; t >= 0; t--)
                {
                    foreach (object[] row in rows[t])
                    {
                        OdbcCommand insert = new OdbcCommand("INSERT INTO " + Tables[t, 0] + " VALUES (" + string.Join(",", new string[row.Length]).Replace(",", "?,") + "?)", connection, transaction);
                        foreach (object value in row)
                        {
                            insert.Parameters.Add(new OdbcParameter("", value));
                        }
                        insert.ExecuteNonQuery();
                    }
                }
                transaction.Commit();
            }
            // The counters of new ids go back to after the highest id left.
            foreach (string table in new[] { "door_hardware_assoc", "door", "`date`", "job" })
            {
                Execute("ALTER TABLE " + table + " AUTO_INCREMENT = 1");
            }
        }

        private OdbcCommand Command(OdbcConnection connection, string sql)
        {
            OdbcCommand command = new OdbcCommand(sql, connection);
            command.Parameters.Add(new OdbcParameter("", jobId));
            return command;
        }
    }
}
