namespace IxleTec.Persistence
{
    using System;
    using System.Data;
    using System.Data.Odbc;
    using System.Data.SqlServerCe;
    using IxleTec.Models;

    internal partial class DataLayer
    {
        /// <summary>
        /// Copies the zip code tax rates that GetTaxRate reads. Every state is copied; the rate
        /// stays a percentage, as in the remote taxes table.
        /// </summary>
        public void CopyTaxRates()
        {
            // Local, then remote, the same lock order used by every copy method.
            lock (m_localLockObject)
            {
                lock (m_remoteLockObject)
                {
                    OdbcConnection remoteConnection = null;
                    SqlCeConnection localConnection = null;

                    m_tableCache = new CacheStore();

                    try
                    {
                        remoteConnection = OpenNonSharedRemoteConnection();
                        localConnection = OpenNonSharedLocalConnection();

                        // The table is emptied in a transaction that is committed after the last
                        // insert, so a failed read or insert leaves the old rows.
                        SqlCeTransaction transaction = ClearLocalTableInTransaction("TaxRates", localConnection);

                        OdbcCommand selCommand = new OdbcCommand
                        (
                            @"SELECT 
                                                tax_zip, tax_rate 
                                            FROM 
                                                taxes", remoteConnection);

                        OdbcDataReader dataReader = selCommand.ExecuteReader();

                        while (dataReader.Read())
                        {
                            string sqlText = @"INSERT INTO TaxRates 
                                                    (ZipCode, Rate ) 
                                                VALUES 
                                                    (?,?)";

                            string zipCode = dataReader.GetString(0);
                            // tax_rate is single precision. The decimal conversion rounds it to
                            // seven significant digits, so 8.75 stays 8.75 rather than picking up
                            // the digits a widening to double would show.
                            decimal rate = (decimal)dataReader.GetFloat(1);

                            object[] parmValues = new object[] { zipCode, rate };
                            SqlCeParameter[] localParms = this.CreateSqlCeParameterArray(parmValues);

                            using (SqlCeCommand insCommand = CreateSqlCeCommand(localConnection, sqlText, localParms, transaction))
                            {
                                insCommand.ExecuteNonQuery();
                            }
                        }
                        transaction.Commit();
                    }
                    catch (System.Exception ex)
                    {
                        throw new System.Exception("Error copying tax rates: " + this.GetFormattedExceptionInfo(ex), ex);
                    }
                    finally
                    {
                        CloseRemoteConnection(remoteConnection);
                        CloseLocalConnection(localConnection);
                    }
                }
            }
        }
    }
}
