/*
 * Loads one job and its doors from the database over ODBC, using the data layer's background
 * connection. Retrieve runs two queries in order on that one connection: first the job row by id,
 * copied column by column into a new Job, then the door rows, each parsed from XML into a Door
 * bound to that job. The finally block closes the background connection on every path, including
 * the early return and any exception. GetString turns database nulls into empty strings for the
 * text columns.
 */
using System;
using System.Data.Odbc;
using System.Web;
using System.Xml;

using IxleTec.Models;
using IxleTec.Persistence;
using IxleTec.XmlSerialization;

namespace IxleTec.TableGateways
{
    /// <summary>
    /// Reads a whole job back from the central (HomeSource) database: the inverse of the upload.
    /// </summary>
    internal class HSJobsGateway
    {
        /// <summary>
        /// The job row with its doors that are not deleted, each door read from its URL-encoded
        /// dor_xml. The job comes back as the primary copy, so that saving it writes the job file.
        /// Null when the job does not exist.
        /// </summary>
        public Job Retrieve(int jobId)
        {
            DataLayer dataLayer = DataLayer.GetInstance();
            try
            {
                OdbcConnection connection = dataLayer.OpenBackgroundConnection();

                string jobQuery = @"SELECT job_number, job_customer_first_name, job_customer_last_name,
                                        job_customer_address, job_customer_address2, job_customer_city,
                                        job_customer_state, job_customer_zip, job_customer_phone,
                                        job_customer_email, job_customer_notes, job_sales_status_id,
                                        job_sales_notes, job_hardware_notes, job_install_notes,
                                        job_production_notes, job_discount_amount, job_deposit_amount,
                                        job_additional_items_text, job_additional_items_amount,
                                        job_customer_signed, job_campaign_category_id
                                    FROM job WHERE job_id=?";
                Job job = null;
                // The ordinals read below follow the SELECT list exactly, so adding or moving a
                // column there shifts every index after it.
                OdbcDataReader reader = dataLayer.CreateOdbcCommand(connection, jobQuery, dataLayer.CreateOdbcParameterArray(jobId)).ExecuteReader();
                if (reader.Read())
                {
                    job = new Job();
                    job.Id = jobId;
                    job.PoNumber = GetString(reader, 0);
                    job.CustomerFirstName = GetString(reader, 1);
                    job.CustomerLastName = GetString(reader, 2);
                    job.CustomerAddress = GetString(reader, 3);
                    job.CustomerAddress2 = GetString(reader, 4);
                    job.CustomerCity = GetString(reader, 5);
                    job.CustomerState = GetString(reader, 6);
                    job.CustomerZip = GetString(reader, 7);
                    job.CustomerPhone = GetString(reader, 8);
                    job.CustomerEmail = GetString(reader, 9);
                    job.Notes = GetString(reader, 10);
                    // A null status id gives an empty status without asking the job for a name.
                    job.SalesStatus = reader.IsDBNull(11) ? "" : job.GetSalesStatusName(reader.GetInt32(11));
                    job.SalesNotes = GetString(reader, 12);
                    job.HardwareNotes = GetString(reader, 13);
                    job.InstallNotes = GetString(reader, 14);
                    job.ProductionNotes = GetString(reader, 15);
                    // Null money columns read as zero rather than throwing.
                    job.DiscountAmount = reader.IsDBNull(16) ? 0 : reader.GetDecimal(16);
                    job.DepositAmount = reader.IsDBNull(17) ? 0 : reader.GetDecimal(17);
                    job.AdditionalItems = GetString(reader, 18);
                    job.AdditionalItemsTotal = reader.IsDBNull(19) ? 0 : reader.GetDecimal(19);
                    // Signed only when the column holds exactly 1; null, 0 or any other value
                    // gives false, whatever numeric type the driver returns.
                    job.JobSigned = !reader.IsDBNull(20) && Convert.ToInt32(reader.GetValue(20)) == 1;
                    job.CampaignCategoryId = reader.IsDBNull(21) ? 0 : Convert.ToInt64(reader.GetValue(21));
                    job.IsPrimary = true;
                    job.DraftName = "Original";
                }
                // The job reader is closed before the door query runs on the same connection.
                reader.Close();

                if (job == null)
                {
                    return null;
                }

                // Ordering by dor_id gives job.Doors the same order on every retrieve.
                string doorQuery = "SELECT dor_id, dor_xml FROM door WHERE dor_job_id=? AND dor_is_deleted=0 ORDER BY dor_id";
                reader = dataLayer.CreateOdbcCommand(connection, doorQuery, dataLayer.CreateOdbcParameterArray(jobId)).ExecuteReader();
                while (reader.Read())
                {
                    XmlDocument dom = new XmlDocument();
                    // With no resolver the parser does not fetch external DTDs or entities named
                    // in the stored XML.
                    dom.XmlResolver = null;
                    dom.LoadXml(HttpUtility.UrlDecode(reader.GetString(1)));
                    Door door = DoorXmlSerializer.FromXml(dom.DocumentElement, job);
                    // Id is assigned after deserialization, so the row's dor_id is the one the
                    // door keeps.
                    door.Id = reader.GetInt64(0);
                    job.Doors.Add(door);
                }
                reader.Close();

                return job;
            }
            finally
            {
                dataLayer.CloseBackgroundConnection();
            }
        }

        /// <summary>
        /// Text columns read through this never come back null; a database null becomes an empty
        /// string.
        /// </summary>
        private static string GetString(OdbcDataReader reader, int ordinal)
        {
            return reader.IsDBNull(ordinal) ? "" : reader.GetString(ordinal);
        }
    }
}
