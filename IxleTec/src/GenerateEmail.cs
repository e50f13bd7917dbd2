/*
 * Builds a plain-text estimate for one job and mails it to the customer from the store's address.
 * GenerateQuoteEmail downloads the job through the DataLayer singleton. It writes two lines per
 * door while summing the door, hardware and installation prices, then adds the totals and the
 * store's contact lines. It sends the message over SMTP, and Money formats every amount. A failed
 * send shows a message box instead of throwing.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;

using IxleTec.Models;
using IxleTec.Persistence;

namespace IxleTec
{
    /// <summary>
    /// E-mails the customer the basic estimate of an uploaded job, from the store's e-mail address.
    /// </summary>
    internal class GenerateEmail
    {
        /// <summary>
        /// Sends the estimate of the job as the central database now holds it: each opening with
        /// its door, hardware and installation prices, then the totals as the job page adds them.
        /// </summary>
        public void GenerateQuoteEmail(int jobId)
        {
            // When the job is not found this returns null, and the method then ends without an
            // e-mail or any message to the user.
            Job job = DataLayer.GetInstance().DownloadJob(jobId);
            if (job == null)
            {
                return;
            }

            StringBuilder body = new StringBuilder();
            body.AppendLine("Dear " + job.CustomerFirstName + " " + job.CustomerLastName + ",");
            body.AppendLine();
            body.AppendLine("Thank you for letting us measure your doors. Here is the estimate for job " + job.PoNumber + ".");
            body.AppendLine();

            decimal doorTotal = 0;
            decimal hardwareTotal = 0;
            decimal installTotal = 0;
            foreach (Door door in job.Doors)
            {
                body.AppendLine("Opening " + door.OpeningNumber + ", " + door.RoomLocation + ": " + door.Family + " " + door.Style + ", " + door.System);
                body.AppendLine("    Door " + Money(door.DoorPrice) + ", hardware " + Money(door.HardwarePrice) + ", installation " + Money(door.LaborPrice));
                doorTotal += door.DoorPrice;
                hardwareTotal += door.HardwarePrice;
                installTotal += door.LaborPrice;
            }

            // For example, doors 500, hardware 120, installation 200, additional items 30 and
            // discount 50 give 500 + 120 + 200 + 30 - 50 = 800.
            decimal total = doorTotal + hardwareTotal + installTotal + job.AdditionalItemsTotal - job.DiscountAmount;
            body.AppendLine();
            body.AppendLine("Doors: " + Money(doorTotal));
            body.AppendLine("Hardware: " + Money(hardwareTotal));
            body.AppendLine("Installation: " + Money(installTotal));
            // The additional-items and discount lines are skipped when their amount is zero, but
            // both amounts always enter the total above.
            if (job.AdditionalItemsTotal != 0)
            {
                body.AppendLine("Additional items (" + job.AdditionalItems + "): " + Money(job.AdditionalItemsTotal));
            }
            if (job.DiscountAmount != 0)
            {
                body.AppendLine("Discount: -" + Money(job.DiscountAmount));
            }
            body.AppendLine("Estimate total: " + Money(total));
            body.AppendLine();
            body.AppendLine(ConfigSettings.StoreAddress + " " + ConfigSettings.StoreAddress2);
            body.AppendLine(ConfigSettings.StoreCity + ", " + ConfigSettings.StoreState + " " + ConfigSettings.StoreZip);
            body.AppendLine(ConfigSettings.StorePhone + "  " + ConfigSettings.StoreEmail);

            // The SMTP server as host or host:port, from the exe's config.
            string[] hostAndPort = (ConfigurationManager.AppSettings["SmtpHost"] ?? "localhost").Split(':');
            // The split setting gives host and port, so "mail:587" uses port 587 and a bare host
            // uses port 25. A non-numeric port throws inside this try, as do an invalid customer
            // address and a failed send, and each of these ends in the message box below.
            try
            {
                using (MailMessage message = new MailMessage(ConfigSettings.StoreEmail, job.CustomerEmail))
                using (SmtpClient client = new SmtpClient(hostAndPort[0], hostAndPort.Length > 1 ? int.Parse(hostAndPort[1]) : 25))
                {
                    message.Subject = "Your door estimate, job " + job.PoNumber;
                    message.Body = body.ToString();
                    client.Send(message);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("The estimate e-mail could not be sent: " + exc.Message, "E-mail");
            }
        }

        /// <summary>
        /// The invariant culture keeps the separators from following the tablet's locale, so 1234.5
        /// becomes "$1,234.50".
        /// </summary>
        private static string Money(decimal amount)
        {
            return "$" + amount.ToString("#,##0.00", CultureInfo.InvariantCulture);
        }
    }
}
