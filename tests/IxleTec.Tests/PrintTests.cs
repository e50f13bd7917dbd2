/*
 * Tests the printed job quote built by PrintJobDialog. Each test starts from the seed job given by
 * QuoteJob and builds the print document. Most then render it onto bitmaps with RenderPages and
 * read back every printed text, tagged with its page, through the dialog's ForEachLine. The
 * assertions cover text content, page order, ink in fixed pixel regions, and the tax and totals
 * that creating the document writes onto the job. The class sits in the "Signed-in start" xUnit
 * collection, so these tests do not run in parallel with others in that collection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IxleTec.Models;
using IxleTec.XmlSerialization;
using Xunit;

namespace IxleTec.Tests
{
    /// <summary>
    /// The quote of the seed job PO 10198 (Margaret Olsen, Davis 95616): Double Doors, Shaker 1
    /// Panel on Double Swing at 660 with hardware 44.50 (a Tubular Lever and a standard hinge)
    /// and installation 170, and Master Closet, 2 Panel Square at 313 with a Round Pull at 8 and
    /// installation 85. The signed-in start copied the store's tax rules: doors and hardware
    /// taxed, installation not, 8.25% in 95616.
    /// </summary>
    [Collection("Signed-in start")]
    public class PrintTests
    {
        [Fact]
        public void TheQuoteLaysOutTheStoreCustomerDoorsNotesHardwareAndTotals()
        {
            Job job = QuoteJob();
            PrintJobDialog dialog = new PrintJobDialog(job);

            List<Bitmap> pages = RenderPages(dialog.CreateDocument());
            List<KeyValuePair<int, string>> printed = PrintedText(dialog);
            string text = string.Join("\n", printed.Select(p => p.Value));

            // Pages are numbered from 0, so this holds only when the highest page that carries
            // text is the last page rendered.
            Assert.Equal(pages.Count, printed.Max(p => p.Key) + 1);
            // Each rendered page must have at least one dark pixel somewhere, so no page comes out
            // blank.
            Assert.All(pages, page => Assert.True(HasInk(page, new Rectangle(0, 0, page.Width, page.Height))));
            string firstPage = string.Join("\n", printed.Where(p => p.Key == 0).Select(p => p.Value));
            Assert.Contains("1450 Harbor Blvd", firstPage);
            Assert.Contains("Margaret Olsen", firstPage);
            Assert.Contains("PO " + job.PoNumber, firstPage);
            foreach (string expected in new[] { "Opening 1", "Double Doors", "Shaker 1 Panel", "System: Double Swing", "$660.00", "$170.00",
                "Paint-grade pair", "Tubular Lever", "3.5\" Standard Hinge (Satin Nickel)", "$4.50",
                "Opening 2", "Master Closet", "2 Panel Square", "$313.00", "Quotes are valid for 30 days", "Customer signature: ___" })
            {
                Assert.Contains(expected, text);
            }
            // (Doors 973 + hardware 52.50) x 8.25%; installation 255 is not taxed.
            Assert.Equal(84.60m, job.TaxTotal);
            // Taxable 973 + 52.50 = 1025.50, and 1025.50 × 0.0825 = 84.60375, which is stored as
            // 84.60; adding the untaxed 255 gives 1365.10.
            Assert.Equal(973m + 52.50m + 255m + 84.60m, job.JobTotal);
            Assert.Contains("Tax (8.25%)", text);
            // The tax and the total are consecutive printed texts, so the "\n" join puts them side
            // by side; the total carries a thousands separator.
            Assert.Contains("$84.60\n$1,365.10", text);
            // Printing without a drawn signature leaves the job unsigned.
            Assert.False(job.JobSigned);
        }

        [Fact]
        public void AZipWithNoTaxRateChargesNoTax()
        {
            Job job = QuoteJob();
            // A zip with no tax rule, so the same quote should carry no tax.
            job.CustomerZip = "10001";

            // Creating the document is enough to recompute the job's totals; no page is rendered
            // here.
            new PrintJobDialog(job).CreateDocument();

            Assert.Equal(0m, job.TaxTotal);
            // Doors, hardware and installation only: 1280.50.
            Assert.Equal(973m + 52.50m + 255m, job.JobTotal);
        }

        [Fact]
        public void WithoutPricesOnlyTheTotalsShowPrices()
        {
            PrintJobDialog dialog = new PrintJobDialog(QuoteJob());
            // The option has to be unchecked before CreateDocument, so the document is built with
            // prices hidden.
            StartTests.Descendants(dialog).OfType<CheckBox>().First(c => c.Text == "Show prices").Checked = false;

            RenderPages(dialog.CreateDocument());
            string text = string.Join("\n", PrintedText(dialog).Select(p => p.Value));

            Assert.DoesNotContain("$660.00", text);
            Assert.DoesNotContain("$4.50", text);
            // Line prices are hidden, but the grand total still prints.
            Assert.Contains("$1,365.10", text);
        }

        [Fact]
        public void ALongJobFlowsOntoMorePagesInOrder()
        {
            Job job = QuoteJob();
            // Twelve extra openings, numbered 3 to 14 and carrying only notes, push the quote past
            // one page.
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
            // Page indexes must never decrease in print order.
            Assert.Equal(pageOrder.OrderBy(p => p), pageOrder);
            Assert.Contains(printed, p => p.Value == "Opening 14" && p.Key == pages.Count - 1);
            // Every page's footer ("PO 10198    Page n of m") stands just below the bottom margin.
            Assert.All(pages, page =>
            {
                // At 100 dpi the margin box ends at y 1050; the footer must ink the band of rows
                // 1060 to 1075.
                Assert.True(HasInk(page, new Rectangle(50, 1060, 300, 16)));
                // Rows 1076 to 1099 stay blank, so nothing is drawn past the footer.
                Assert.False(HasInk(page, new Rectangle(0, 1076, 850, 24)));
            });
        }

        [Fact]
        public void SigningSavesThePngAndMarksTheJobSigned()
        {
            Job job = QuoteJob();
            PrintJobDialog dialog = new PrintJobDialog(job);
            dialog.Show();
            // Lets the shown dialog handle its pending messages before the signature control is
            // looked up.
            Application.DoEvents();
            SignatureControl signatureControl = StartTests.Descendants(dialog).OfType<SignatureControl>().Single();
            PictureBox box = signatureControl.Controls.OfType<PictureBox>().Single();

            // Draws a horizontal stroke along y 50, from x 100 to x 300, with moves every 2
            // pixels.
            Mouse(box, "OnMouseDown", 100, 50);
            for (int x = 100; x < 300; x += 2)
            {
                Mouse(box, "OnMouseMove", x, 50);
            }
            Mouse(box, "OnMouseUp", 300, 50);
            List<Bitmap> pages = RenderPages(dialog.CreateDocument());

            Assert.True(job.JobSigned);
            // The signed flag must also be in the job file saved under the jobs folder, not only
            // on the object in memory.
            Assert.True(JobXmlSerializer.ReadJobFromFile(ConfigSettings.JobsPath + @"\" + job.FileName).JobSigned);
            using (Bitmap png = new Bitmap(new MemoryStream(File.ReadAllBytes(ConfigSettings.SignaturesPath + @"\" + job.SignatureFileName))))
            {
                // The saved PNG keeps the picture box's size, so stroke coordinates carry over
                // unchanged.
                Assert.Equal(box.Size, png.Size);
                Assert.True(HasInk(png, new Rectangle(100, 50, 200, 4)));
                // The top 40 rows, well above the stroke, must stay empty.
                Assert.False(HasInk(png, new Rectangle(0, 0, png.Width, 40)));
            }
            Label signature = PrintedLabels(dialog).Single(l => l.Text == "Customer signature");
            // The printed label holds the control's own Image object, not a copy.
            Assert.Same(signatureControl.Signature, signature.Image);
            // The signature row is tagged with the last page.
            Assert.Equal(pages.Count - 1, (int)signature.Tag);
            dialog.Close();
        }

        /// <summary>
        /// The seed job PO 10198 as downloaded, with a note on its first door.
        /// </summary>
        static Job QuoteJob()
        {
            Job job = SeedJobs.Download("10198");
            ((Door)job.Doors[0]).Notes = "Paint-grade pair";
            return job;
        }

        /// <summary>
        /// Prints the document page by page through its PrintPage handler onto letter-size
        /// bitmaps (100 dpi, half-inch margins), without needing a printer. Every page is drawn
        /// with the same Graphics, as Mono's printer does, and copied out.
        /// </summary>
        static List<Bitmap> RenderPages(PrintDocument document)
        {
            // OnBeginPrint and OnPrintPage are protected, so they are invoked by reflection to run
            // the document's handlers directly.
            document.PrintController = new PreviewPrintController();
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            typeof(PrintDocument).GetMethod("OnBeginPrint", flags).Invoke(document, new object[] { new PrintEventArgs() });
            List<Bitmap> pages = new List<Bitmap>();
            PrintPageEventArgs args;
            // 850 × 1100 pixels is a letter sheet at 100 dpi; the margin box 50, 50, 750, 1000
            // leaves half an inch on every side.
            using (Bitmap sheet = new Bitmap(850, 1100))
            using (Graphics g = Graphics.FromImage(sheet))
            {
                do
                {
                    g.Clear(Color.White);
                    args = new PrintPageEventArgs(g, new Rectangle(50, 50, 750, 1000), new Rectangle(0, 0, 850, 1100), null);
                    typeof(PrintDocument).GetMethod("OnPrintPage", flags).Invoke(document, new object[] { args });
                    // The sheet is cleared and reused for the next page, so each page is copied
                    // out first.
                    pages.Add(new Bitmap(sheet));
                }
                while (args.HasMorePages && pages.Count < 50);
            }
            return pages;
        }

        /// <summary>
        /// The printed labels, in print order; each has its page in Tag when a row of its own.
        /// </summary>
        static List<Label> PrintedLabels(PrintJobDialog dialog)
        {
            List<Label> labels = new List<Label>();
            // Only the labels are collected; the text boxes passed alongside them are ignored.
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
                    // A line's Tag gives the page for all its controls; with no line, each
                    // control's own Tag is used.
                    object page = line != null ? line.Tag : control.Tag;
                    // Controls without an int page tag, or with empty text, are skipped.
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
                    // Ink means a non-transparent pixel with red below 128; the white background
                    // (red 255) never counts. The scan stops at the first such pixel, and an empty
                    // area returns false.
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
            // The mouse handlers are protected, so they are called by reflection with the left
            // button, one click and no wheel delta.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }
    }
}
