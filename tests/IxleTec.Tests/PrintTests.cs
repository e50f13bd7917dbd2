using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IxleTec.Models;
using IxleTec.Persistence;
using IxleTec.XmlSerialization;
using Xunit;

namespace IxleTec.Tests
{
    public class PrintTests
    {
        const string TERMS = "Quotes are valid for 30 days.";

        [Fact]
        public void TheQuoteLaysOutTheStoreCustomerDoorsNotesHardwareAndTotals()
        {
            Job job = QuoteJob("P-1");
            PrintJobDialog dialog = new PrintJobDialog(job);

            List<Bitmap> pages = RenderPages(dialog.CreateDocument());
            List<KeyValuePair<int, string>> printed = PrintedText(dialog);
            string text = string.Join("\n", printed.Select(p => p.Value));

            Assert.Equal(pages.Count, printed.Max(p => p.Key) + 1);
            Assert.All(pages, page => Assert.True(HasInk(page, new Rectangle(0, 0, page.Width, page.Height))));
            string firstPage = string.Join("\n", printed.Where(p => p.Key == 0).Select(p => p.Value));
            Assert.Contains("1450 Harbor Blvd", firstPage);
            Assert.Contains("Ana Ramirez", firstPage);
            Assert.Contains("PO P-1", firstPage);
            foreach (string expected in new[] { "Opening 1", "Master", "Colonist", "Paint: Snow White", "Not measured", 250m.ToString("C"),
                "Opening 2", "Shaker", 300m.ToString("C"), "Match existing trim", "Tubular Lever", "Passage", 40m.ToString("C"),
                "3.5\" Hinge (Satin Nickel)", "Wall Stop (Bronze)", 8m.ToString("C"), "Colonist", TERMS, "Customer signature: ___" })
            {
                Assert.Contains(expected, text);
            }
            // Doors 550 and hardware 82 are taxed at the zip's 8.75%, installation 150 is not.
            Assert.Equal(55.30m, job.TaxTotal);
            Assert.Equal(837.30m, job.JobTotal);
            Assert.Contains("Tax (8.75%)", text);
            Assert.Contains(55.30m.ToString("C") + "\n" + 837.30m.ToString("C"), text);
            Assert.False(job.JobSigned);
        }

        [Fact]
        public void AZipWithNoTaxRateChargesNoTax()
        {
            Job job = QuoteJob("P-2");
            job.CustomerZip = "10001";

            new PrintJobDialog(job).CreateDocument();

            Assert.Equal(0m, job.TaxTotal);
            Assert.Equal(782m, job.JobTotal);
        }

        [Fact]
        public void WithoutPricesOnlyTheTotalsShowPrices()
        {
            Job job = QuoteJob("P-3");
            PrintJobDialog dialog = new PrintJobDialog(job);
            StartTests.Descendants(dialog).OfType<CheckBox>().First(c => c.Text == "Show prices").Checked = false;

            RenderPages(dialog.CreateDocument());
            string text = string.Join("\n", PrintedText(dialog).Select(p => p.Value));

            Assert.DoesNotContain(250m.ToString("C"), text);
            Assert.DoesNotContain(8m.ToString("C"), text);
            Assert.Contains(837.30m.ToString("C"), text);
        }

        [Fact]
        public void ALongJobFlowsOntoMorePagesInOrder()
        {
            Job job = QuoteJob("P-4");
            for (int i = 3; i <= 14; i++)
            {
                Door door = new Door(job);
                door.OpeningNumber = i.ToString();
                door.Notes = "Notes for opening " + i;
                job.Doors.Add(door);
            }
            PrintJobDialog dialog = new PrintJobDialog(job);

            List<Bitmap> pages = RenderPages(dialog.CreateDocument());
            List<KeyValuePair<int, string>> printed = PrintedText(dialog);

            Assert.True(pages.Count > 1);
            List<int> pageOrder = printed.Select(p => p.Key).ToList();
            Assert.Equal(pageOrder.OrderBy(p => p), pageOrder);
            Assert.Contains(printed, p => p.Value == "Opening 14" && p.Key == pages.Count - 1);
        }

        [Fact]
        public void SigningSavesThePngAndMarksTheJobSigned()
        {
            Job job = QuoteJob("P-5");
            PrintJobDialog dialog = new PrintJobDialog(job);
            dialog.Show();
            Application.DoEvents();
            SignatureControl signatureControl = StartTests.Descendants(dialog).OfType<SignatureControl>().Single();
            PictureBox box = signatureControl.Controls.OfType<PictureBox>().Single();

            Mouse(box, "OnMouseDown", 100, 50);
            for (int x = 100; x < 300; x += 2)
            {
                Mouse(box, "OnMouseMove", x, 50);
            }
            Mouse(box, "OnMouseUp", 300, 50);
            List<Bitmap> pages = RenderPages(dialog.CreateDocument());

            Assert.True(job.JobSigned);
            Assert.True(JobXmlSerializer.ReadJobFromFile(ConfigSettings.JobsPath + @"\" + job.FileName).JobSigned);
            using (Bitmap png = new Bitmap(new MemoryStream(File.ReadAllBytes(ConfigSettings.SignaturesPath + @"\" + job.SignatureFileName))))
            {
                Assert.Equal(box.Size, png.Size);
                Assert.True(HasInk(png, new Rectangle(100, 50, 200, 4)));
                Assert.False(HasInk(png, new Rectangle(0, 0, 600, 40)));
            }
            Label signature = PrintedLabels(dialog).Single(l => l.Text == "Customer signature");
            Assert.Same(signatureControl.Signature, signature.Image);
            Assert.Equal(pages.Count - 1, (int)signature.Tag);
            dialog.Close();
        }

        /// <summary>
        /// A two-door job with main and additional hardware and notes, and the local tax, terms
        /// and style rows its quote reads: zip 95814 at 8.75%, doors and hardware taxed for the
        /// store, installation not.
        /// </summary>
        internal static Job QuoteJob(string poNumber)
        {
            ConfigSettings.StoreID = 7;
            ConfigSettings.DealerID = 3;
            ConfigSettings.StoreAddress = "1450 Harbor Blvd";
            ConfigSettings.StoreCity = "Sacramento";
            ConfigSettings.StoreState = "CA";
            ConfigSettings.StoreZip = "95814";
            FillLocalTables();

            Job job = new Job();
            job.PoNumber = poNumber;
            job.IsPrimary = true;
            job.CustomerFirstName = "Ana";
            job.CustomerLastName = "Ramirez";
            job.CustomerAddress = "2216 Alder St";
            job.CustomerCity = "Sacramento";
            job.CustomerState = "CA";
            job.CustomerZip = "95814-1234";

            Door first = new Door(job);
            first.OpeningNumber = "1";
            first.RoomLocation = "Master";
            first.StyleID = 1;
            first.Paint = "Snow White";
            first.System = "Single Swing";
            first.Swing = "Left";
            first.DoorPrice = 250m;
            first.LaborPrice = 75m;
            first.Hardware = "Tubular Lever";
            first.HardwareFinish = "Satin Nickel";
            first.HardwareHandleFunction = "Passage";
            first.MainHardwarePrice = 40m;
            first.HardwarePrice = 52m;
            first.Notes = "Match existing trim";
            first.AddExtraHardware(new ExtraHardware("3.5\" Hinge (Satin Nickel)", "3.5\" Hinge", 5, "Hinge", 4m, "Satin Nickel", 87, 0m));
            job.Doors.Add(first);

            Door second = new Door(job);
            second.OpeningNumber = "2";
            second.StyleID = 2;
            second.DoorPrice = 300m;
            second.LaborPrice = 75m;
            second.Hardware = "Round Knob";
            second.HardwarePrice = 30m;
            second.AddExtraHardware(new ExtraHardware("Wall Stop (Bronze)", "Wall Stop", 9, "Stop", 8m, "Bronze", 85, 0m));
            job.Doors.Add(second);
            return job;
        }

        static void FillLocalTables()
        {
            DataLayer dataLayer = DataLayer.GetInstance();
            dataLayer.GetDealerTerms();
            string[] statements =
            {
                "DELETE FROM TaxRates", "DELETE FROM TaxApplications", "DELETE FROM Dealer", "DELETE FROM Style",
                "INSERT INTO TaxRates (ZipCode, Rate) VALUES (?,?)",
                "INSERT INTO TaxApplications (ID, StoreID, TaxDoor, TaxHardware, TaxInstall) VALUES (?,?,?,?,?)",
                "INSERT INTO Dealer (ID, Terms, Name) VALUES (?,?,?)",
                "INSERT INTO Style (ID, Name, Image) VALUES (?,?,?)",
                "INSERT INTO Style (ID, Name) VALUES (?,?)"
            };
            object[][] values =
            {
                new object[0], new object[0], new object[0], new object[0],
                new object[] { "95814", 8.75m },
                new object[] { 1, 7, 1, 1, 0 },
                new object[] { 3, TERMS, "Valley Door & Trim" },
                new object[] { 1, "Colonist", "colonist.png" },
                new object[] { 2, "Shaker" }
            };
            using (SqlCeConnection connection = new SqlCeConnection("Data Source=" + Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Fensaren Digital\HomePad\JambScanData.sdf"))
            {
                connection.Open();
                for (int i = 0; i < statements.Length; i++)
                {
                    dataLayer.CreateSqlCeCommand(connection, statements[i], dataLayer.CreateSqlCeParameterArray(values[i])).ExecuteNonQuery();
                }
            }
            using (Bitmap image = new Bitmap(40, 100))
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.SaddleBrown);
                image.Save(ConfigSettings.KnockoutImagesPath.Replace('\\', '/') + "/colonist.png");
            }
        }

        /// <summary>
        /// Prints the document page by page through its PrintPage handler onto letter-size
        /// bitmaps (100 dpi, half-inch margins), as a print preview does, without needing a
        /// printer.
        /// </summary>
        internal static List<Bitmap> RenderPages(PrintDocument document)
        {
            document.PrintController = new PreviewPrintController();
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            typeof(PrintDocument).GetMethod("OnBeginPrint", flags).Invoke(document, new object[] { new PrintEventArgs() });
            List<Bitmap> pages = new List<Bitmap>();
            PrintPageEventArgs args;
            do
            {
                Bitmap page = new Bitmap(850, 1100);
                using (Graphics g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    args = new PrintPageEventArgs(g, new Rectangle(50, 50, 750, 1000), new Rectangle(0, 0, 850, 1100), null);
                    typeof(PrintDocument).GetMethod("OnPrintPage", flags).Invoke(document, new object[] { args });
                }
                pages.Add(page);
            }
            while (args.HasMorePages && pages.Count < 50);
            return pages;
        }

        /// <summary>
        /// The printed labels, in print order; each has its page in Tag when a row of its own.
        /// </summary>
        static List<Label> PrintedLabels(PrintJobDialog dialog)
        {
            List<Label> labels = new List<Label>();
            dialog.ForEachLine((line, lineLabels, textBoxes) => labels.AddRange(lineLabels));
            return labels;
        }

        /// <summary>
        /// Every printed text with its page, in print order.
        /// </summary>
        static List<KeyValuePair<int, string>> PrintedText(PrintJobDialog dialog)
        {
            List<KeyValuePair<int, string>> printed = new List<KeyValuePair<int, string>>();
            dialog.ForEachLine((line, labels, textBoxes) =>
            {
                foreach (Control control in labels.Cast<Control>().Concat(textBoxes))
                {
                    object page = line != null ? line.Tag : control.Tag;
                    if (page is int && control.Text.Length > 0)
                    {
                        printed.Add(new KeyValuePair<int, string>((int)page, control.Text));
                    }
                }
            });
            return printed;
        }

        static bool HasInk(Bitmap bitmap, Rectangle area)
        {
            for (int x = area.Left; x < area.Right; x++)
            {
                for (int y = area.Top; y < area.Bottom; y++)
                {
                    Color c = bitmap.GetPixel(x, y);
                    if (c.A > 0 && c.R < 128)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        static void Mouse(Control control, string method, int x, int y)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }
    }
}
