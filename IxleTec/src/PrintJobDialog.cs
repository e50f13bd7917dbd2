using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

using IxleTec.Models;
using IxleTec.Persistence;

namespace IxleTec
{
    /// <summary>
    /// Prints the job's quote: the store and the customer, each door with its options, hardware
    /// and notes, the additional hardware, the style images, the totals, the dealer's terms and
    /// the customer's signature taken on this dialog.
    /// </summary>
    public partial class PrintJobDialog : Form
    {
        /// <summary>
        /// The width of the printed lines, in hundredths of an inch. Pages narrower than this are
        /// printed scaled down.
        /// </summary>
        private const int LINE_WIDTH = 773;
        private const int LINE_SPACING = 4;
        private const int IMAGES_PER_ROW = 5;

        Job job;
        List<Label> headerLabels;
        List<PrintedDoorGroup> doorGroups;
        PrintedAddlHardwareGroup addlHardwareGroup;
        PrintedImageGroup imageGroup;
        List<List<Label>> imageRows;
        List<Label> totalsLabels;
        List<Label> termsLabels;
        List<Label> signatureLabels;
        int pageCount;

        public PrintJobDialog(Job job)
        {
            InitializeComponent();
            this.job = job;
        }

        private void PrintButton_Click(object sender, EventArgs e)
        {
            PrintQuoteDocument document = CreateDocument();
            using (PrintDialog printDialog = new PrintDialog())
            {
                printDialog.Document = document;
                printDialog.UseEXDialog = true;
                if (printDialog.ShowDialog(this) == DialogResult.OK)
                {
                    document.Print();
                }
            }
        }

        private void PreviewButton_Click(object sender, EventArgs e)
        {
            using (PrintPreviewDialog previewDialog = new PrintPreviewDialog())
            {
                previewDialog.Document = CreateDocument();
                previewDialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// A signature drawn on the dialog marks the job signed. The job is saved before the
        /// image, because the first save can stamp the PO number that names the image file.
        /// </summary>
        private void SaveSignature()
        {
            if (SignatureControl.Signed)
            {
                job.JobSigned = true;
                FileSystem.SaveJobToJambscan(job, false);
                FileSystem.SaveSignatureToJambscan(job, SignatureControl.Signature);
            }
        }

        /// <summary>
        /// Saves the signature, if the customer signed, then builds the printed lines from the
        /// job and the dialog's options, and a document that prints them.
        /// </summary>
        internal PrintQuoteDocument CreateDocument()
        {
            SaveSignature();
            bool showPrices = ShowPricesCheckBox.Checked;
            bool showHWFunction = ShowHWFunctionCheckBox.Checked;
            decimal taxRate = CalculateTotals();

            headerLabels = new List<Label>();
            headerLabels.Add(NewLabel(JoinLines(ConfigSettings.StoreAddress, ConfigSettings.StoreAddress2,
                ConfigSettings.StoreCity + ", " + ConfigSettings.StoreState + " " + ConfigSettings.StoreZip,
                ConfigSettings.StorePhone, ConfigSettings.StoreEmail,
                string.IsNullOrEmpty(ConfigSettings.ContractorNumber) ? "" : "Contractor # " + ConfigSettings.ContractorNumber), 0, 300, FontStyle.Regular));
            headerLabels.Add(NewLabel(JoinLines("QUOTE", "PO " + job.PoNumber, DateTime.Today.ToShortDateString()), 310, 160, FontStyle.Bold));
            headerLabels.Add(NewLabel(JoinLines(job.CustomerFirstName + " " + job.CustomerLastName, job.CustomerAddress, job.CustomerAddress2,
                job.CustomerCity + ", " + job.CustomerState + " " + job.CustomerZip, job.CustomerPhone, job.CustomerEmail), 480, 293, FontStyle.Regular));

            doorGroups = new List<PrintedDoorGroup>();
            addlHardwareGroup = new PrintedAddlHardwareGroup(showPrices);
            addlHardwareGroup.HardwareGroupHeaderLabels.Add(NewLabel("Additional Hardware", 0, LINE_WIDTH, FontStyle.Bold));
            imageGroup = new PrintedImageGroup();
            foreach (Door door in job.Doors)
            {
                PrintedDoorGroup group = new PrintedDoorGroup(showPrices, showHWFunction);
                group.DoorGroupMainHeaderLabels.Add(NewLabel("Opening " + door.OpeningNumber, 0, LINE_WIDTH, FontStyle.Bold));
                if (!string.IsNullOrEmpty(door.RoomLocation))
                {
                    group.DoorGroupSubHeaderLabels.Add(NewLabel(door.RoomLocation, 0, LINE_WIDTH, FontStyle.Italic));
                }
                group.DoorLineHeaderLines.Add(new PrintedDoorHeader(showPrices));
                group.DoorLines.Add(new PrintedDoor(door, showPrices));
                if (!string.IsNullOrEmpty(door.Hardware))
                {
                    group.HardwareLineHeaderLines.Add(new PrintedHardwareHeader(showPrices, showHWFunction));
                    group.HardwareLines.Add(new PrintedHardware(door, showPrices, showHWFunction));
                }
                group.NotesLines.Add(new PrintedNotes(door));
                doorGroups.Add(group);

                foreach (ExtraHardware hardware in door.ExtraHardware)
                {
                    addlHardwareGroup.HardwareLines.Add(new PrintedAddlHardware(door, hardware, showPrices));
                }

                // One image for each style, where the catalogue has its file.
                string imagePath = DataLayer.GetInstance().GetKnockoutStyleImagePath(door.StyleID);
                if (imagePath != null && File.Exists(imagePath) && !imageGroup.Names.Contains(door.Style))
                {
                    // Read through a stream: the file name's backslashes are mapped for managed
                    // file access only.
                    imageGroup.Images.Add(Image.FromStream(new MemoryStream(File.ReadAllBytes(imagePath))));
                    imageGroup.Names.Add(door.Style);
                }
            }

            imageRows = new List<List<Label>>();
            for (int i = 0; i < imageGroup.Images.Count; i++)
            {
                if (i % IMAGES_PER_ROW == 0)
                {
                    imageRows.Add(new List<Label>());
                }
                Image image = imageGroup.Images[i];
                Label imageLabel = NewLabel(imageGroup.Names[i], (i % IMAGES_PER_ROW) * (LINE_WIDTH / IMAGES_PER_ROW), LINE_WIDTH / IMAGES_PER_ROW - 10, FontStyle.Regular);
                imageLabel.Image = new Bitmap(image, new Size(Math.Max(1, image.Width * 150 / image.Height), 150));
                imageRows[imageRows.Count - 1].Add(imageLabel);
            }

            totalsLabels = new List<Label>();
            string names = JoinLines("Doors", "Hardware", "Installation", job.AdditionalItemsTotal != 0 ? "Additional items" : "",
                "Tax (" + (taxRate * 100).ToString("0.###") + "%)", job.DiscountAmount != 0 ? "Discount" : "", "Total",
                job.DepositAmount != 0 ? "Deposit" : "", job.DepositAmount != 0 ? "Balance due" : "");
            string values = JoinLines(job.DoorTotal.ToString("C"), job.HardwareTotal.ToString("C"), job.InstallTotal.ToString("C"),
                job.AdditionalItemsTotal != 0 ? job.AdditionalItemsTotal.ToString("C") : "", job.TaxTotal.ToString("C"),
                job.DiscountAmount != 0 ? (-job.DiscountAmount).ToString("C") : "", job.JobTotal.ToString("C"),
                job.DepositAmount != 0 ? job.DepositAmount.ToString("C") : "", job.DepositAmount != 0 ? (job.JobTotal - job.DepositAmount).ToString("C") : "");
            if (!string.IsNullOrEmpty(job.AdditionalItems))
            {
                totalsLabels.Add(NewLabel("Additional items: " + job.AdditionalItems, 0, 440, FontStyle.Regular));
            }
            totalsLabels.Add(NewLabel(names, 480, 190, FontStyle.Bold));
            Label valuesLabel = NewLabel(values, 673, 100, FontStyle.Bold);
            valuesLabel.TextAlign = ContentAlignment.TopRight;
            totalsLabels.Add(valuesLabel);

            termsLabels = new List<Label>();
            string terms = DataLayer.GetInstance().GetDealerTerms();
            if (terms.Length > 0)
            {
                termsLabels.Add(NewLabel("Terms: " + terms, 0, LINE_WIDTH, FontStyle.Regular));
            }

            signatureLabels = new List<Label>();
            if (SignatureControl.Signed)
            {
                Label signatureLabel = NewLabel("Customer signature", 0, 600, FontStyle.Regular);
                signatureLabel.Image = SignatureControl.Signature;
                signatureLabels.Add(signatureLabel);
                signatureLabels.Add(NewLabel("Date: " + DateTime.Today.ToShortDateString(), 620, 153, FontStyle.Regular));
            }
            else
            {
                signatureLabels.Add(NewLabel("\n\nCustomer signature: ______________________________________    Date: ______________", 0, LINE_WIDTH, FontStyle.Regular));
            }

            PrintQuoteDocument document = new PrintQuoteDocument(job, this);
            document.DocumentName = "Quote " + job.PoNumber;
            document.DefaultPageSettings.Margins = new Margins(50, 50, 50, 50);
            document.BeginPrint += Document_BeginPrint;
            document.PrintPage += Document_PrintPage;
            return document;
        }

        /// <summary>
        /// Fills the job's totals and returns the tax rate. Tax is charged at the customer's zip
        /// code rate on the parts the store taxes; additional items are not taxed, and the
        /// discount comes off last.
        /// </summary>
        private decimal CalculateTotals()
        {
            DataLayer dataLayer = DataLayer.GetInstance();
            decimal taxRate = dataLayer.GetTaxRate(job.CustomerZip);
            job.DoorTotal = 0;
            job.HardwareTotal = 0;
            job.InstallTotal = 0;
            foreach (Door door in job.Doors)
            {
                job.DoorTotal += door.DoorPrice;
                job.HardwareTotal += door.HardwarePrice;
                job.InstallTotal += door.LaborPrice;
            }
            decimal taxable = 0;
            if (dataLayer.CanTaxDoors())
            {
                taxable += job.DoorTotal;
            }
            if (dataLayer.CanTaxHardware())
            {
                taxable += job.HardwareTotal;
            }
            if (dataLayer.CanTaxInstallation())
            {
                taxable += job.InstallTotal;
            }
            job.TaxTotal = Math.Round(taxable * taxRate, 2, MidpointRounding.AwayFromZero);
            job.JobTotal = job.DoorTotal + job.HardwareTotal + job.InstallTotal + job.AdditionalItemsTotal + job.TaxTotal - job.DiscountAmount;
            return taxRate;
        }

        private void Document_BeginPrint(object sender, PrintEventArgs e)
        {
            ((PrintQuoteDocument)sender).PageNumber = 0;
        }

        /// <summary>
        /// The lines are laid out into pages on the first page, then each call draws the page
        /// PageNumber and moves on to the next.
        /// </summary>
        private void Document_PrintPage(object sender, PrintPageEventArgs e)
        {
            PrintQuoteDocument document = (PrintQuoteDocument)sender;
            Graphics g = e.Graphics;
            // Mono hands every page of a print job the same Graphics: each page starts from its state.
            GraphicsState state = g.Save();
            if (!document.PrintController.IsPreview)
            {
                // Mono's printer graphics put text 100/72 too far out in display units. In points
                // scaled to hundredths of an inch, text lands with the lines, as it does on Windows.
                g.PageUnit = GraphicsUnit.Point;
                g.ScaleTransform(0.72f, 0.72f);
            }
            float scale = Math.Min(1f, (float)e.MarginBounds.Width / LINE_WIDTH);
            if (document.PageNumber == 0)
            {
                pageCount = LayOutPages(g, (int)(e.MarginBounds.Height / scale));
            }

            g.DrawString("PO " + job.PoNumber + "    Page " + (document.PageNumber + 1) + " of " + pageCount,
                Font, Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Bottom + 10);
            g.TranslateTransform(e.MarginBounds.Left, e.MarginBounds.Top);
            g.ScaleTransform(scale, scale);
            int pageNumber = document.PageNumber;
            ForEachLine(delegate(Control line, List<Label> labels, List<TextBox> textBoxes)
            {
                if (line != null && !object.Equals(line.Tag, pageNumber))
                {
                    return;
                }
                Point origin = line != null ? line.Location : Point.Empty;
                foreach (Label label in labels)
                {
                    if (line != null || object.Equals(label.Tag, pageNumber))
                    {
                        DrawText(g, label, origin);
                    }
                }
                foreach (TextBox textBox in textBoxes)
                {
                    DrawText(g, textBox, origin);
                }
            });
            g.Restore(state);

            document.PageNumber++;
            e.HasMorePages = document.PageNumber < pageCount;
        }

        /// <summary>
        /// Gives every line its page (in Tag) and its top on that page, moving a line that does not
        /// fit to the next page. Returns the number of pages.
        /// </summary>
        private int LayOutPages(Graphics g, int pageHeight)
        {
            int page = 0;
            int top = 0;
            ForEachLine(delegate(Control line, List<Label> labels, List<TextBox> textBoxes)
            {
                int height = LineHeight(g, line, labels, textBoxes);
                if (height == 0)
                {
                    return;
                }
                if (top > 0 && top + height > pageHeight)
                {
                    page++;
                    top = 0;
                }
                if (line != null)
                {
                    line.Location = new Point(line.Left, top);
                    line.Tag = page;
                }
                else
                {
                    foreach (Label label in labels)
                    {
                        label.Top = top;
                        label.Tag = page;
                    }
                }
                top += height + LINE_SPACING;
            });
            return page + 1;
        }

        /// <summary>
        /// Calls the action for every printed line in print order. A line is a printed control
        /// with its labels and text boxes, or a row of labels with no control (line null).
        /// </summary>
        internal void ForEachLine(Action<Control, List<Label>, List<TextBox>> action)
        {
            List<TextBox> none = new List<TextBox>();
            action(null, headerLabels, none);
            foreach (PrintedDoorGroup group in doorGroups)
            {
                action(null, group.DoorGroupMainHeaderLabels, none);
                action(null, group.DoorGroupSubHeaderLabels, none);
                foreach (PrintedDoorHeader line in group.DoorLineHeaderLines)
                {
                    action(line, line.GetLabels(), none);
                }
                foreach (PrintedDoor line in group.DoorLines)
                {
                    action(line, line.GetLabels(), line.GetTextBoxes());
                }
                foreach (PrintedHardwareHeader line in group.HardwareLineHeaderLines)
                {
                    action(line, line.GetLabels(), none);
                }
                foreach (PrintedHardware line in group.HardwareLines)
                {
                    action(line, line.GetLabels(), none);
                }
                foreach (PrintedNotes line in group.NotesLines)
                {
                    action(line, line.GetLabels(), line.GetTextBoxes());
                }
            }
            if (addlHardwareGroup.HardwareLines.Count > 0)
            {
                action(null, addlHardwareGroup.HardwareGroupHeaderLabels, none);
                action(addlHardwareGroup.HardwareLineHeader, addlHardwareGroup.HardwareLineHeader.GetLabels(), none);
                foreach (PrintedAddlHardware line in addlHardwareGroup.HardwareLines)
                {
                    action(line, line.GetLabels(), none);
                }
            }
            foreach (List<Label> row in imageRows)
            {
                action(null, row, none);
            }
            action(null, totalsLabels, none);
            action(null, termsLabels, none);
            action(null, signatureLabels, none);
        }

        /// <summary>
        /// The height the line takes when printed: its labels and text boxes grow to fit their
        /// text. A control of zero height (notes with no text) takes no room.
        /// </summary>
        private int LineHeight(Graphics g, Control line, List<Label> labels, List<TextBox> textBoxes)
        {
            if (line != null && line.Height == 0)
            {
                return 0;
            }
            int height = 0;
            foreach (Label label in labels)
            {
                height = Math.Max(height, (line != null ? label.Top : 0) + TextHeight(g, label));
            }
            foreach (TextBox textBox in textBoxes)
            {
                height = Math.Max(height, textBox.Top + TextHeight(g, textBox));
            }
            return height;
        }

        private int TextHeight(Graphics g, Control control)
        {
            int height = (int)Math.Ceiling(g.MeasureString(control.Text, control.Font, control.Width).Height);
            Label label = control as Label;
            if (label == null)
            {
                return height;
            }
            if (label.Image != null)
            {
                height += label.Image.Height;
            }
            return Math.Max(label.Height, height);
        }

        /// <summary>
        /// Draws a label's image, then its text below it, or a text box's text, wrapped to the
        /// control's width and aligned as the label is.
        /// </summary>
        private void DrawText(Graphics g, Control control, Point origin)
        {
            int left = origin.X + control.Left;
            int top = origin.Y + control.Top;
            StringFormat format = new StringFormat();
            Label label = control as Label;
            if (label != null && label.Image != null)
            {
                g.DrawImage(label.Image, left, top, label.Image.Width, label.Image.Height);
                top += label.Image.Height;
            }
            if (label != null && label.TextAlign == ContentAlignment.TopRight)
            {
                format.Alignment = StringAlignment.Far;
            }
            g.DrawString(control.Text, control.Font, Brushes.Black, new RectangleF(left, top, control.Width, TextHeight(g, control)), format);
        }

        private Label NewLabel(string text, int left, int width, FontStyle style)
        {
            Label label = new Label();
            label.Font = new Font("Microsoft Sans Serif", 9F, style);
            label.Location = new Point(left, 0);
            label.Size = new Size(width, 18);
            label.Text = text;
            return label;
        }

        /// <summary>
        /// Joins the lines that have text with line breaks; a line of only spaces and commas (an
        /// empty address) is left out.
        /// </summary>
        private string JoinLines(params string[] lines)
        {
            List<string> kept = new List<string>();
            foreach (string line in lines)
            {
                if (line != null && line.Trim(' ', ',').Length > 0)
                {
                    kept.Add(line);
                }
            }
            return string.Join("\n", kept.ToArray());
        }
    }
}
