using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using IxleTec.Models;
using IxleTec.Persistence;

namespace IxleTec.UserControls
{
    /// <summary>
    /// The job page: one OrderLineItem per door, in opening-number order and alternating colours,
    /// with the job's totals below them. The lines raise their container-level changes as events;
    /// this page reorders, resizes, copies and removes lines and keeps the totals in step.
    /// </summary>
    public partial class OrderLineItemContainer : UserControl
    {
        private const int COLLAPSED_LINE_HEIGHT = 74;
        private const int EXPANDED_LINE_HEIGHT = 200;
        private static readonly Color LINE_COLOR = Color.White;
        private static readonly Color ALTERNATE_LINE_COLOR = Color.FromArgb(226, 236, 230);

        private Job job;
        /// <summary>
        /// The lines, top to bottom; the order of the job's doors.
        /// </summary>
        private ArrayList lineItems = new ArrayList();

        /// <summary>
        /// Every door gets the Measurements object its line reads, and the doors are put in
        /// opening-number order, the order in which the lines show them and move.
        /// </summary>
        public OrderLineItemContainer(Job job)
        {
            InitializeComponent();
            this.job = job;
            JobLabel.Text = "PO " + job.PoNumber + "   " + CustomerNameFormatter.Format(job);
            job.Doors.Sort(new DoorSorter());
            foreach (Door door in job.Doors)
            {
                if (door.Measurements == null)
                {
                    door.Measurements = new DoorMeasurements();
                }
                AddLineItem(door);
            }
            LayOutLineItems();
            UpdateTotals();
        }

        public Job Job
        {
            get { return job; }
        }

        public ArrayList LineItems
        {
            get { return lineItems; }
        }

        /// <summary>
        /// Puts a line for the door below the last one.
        /// </summary>
        private OrderLineItem AddLineItem(Door door)
        {
            Color color = lineItems.Count % 2 == 0 ? LINE_COLOR : ALTERNATE_LINE_COLOR;
            OrderLineItem line = new OrderLineItem(door, this, color, new OrderLineItemController(door));
            line.MoveUp += new MoveUpEventHandler(LineItem_MoveUp);
            line.MoveDown += new MoveDownEventHandler(LineItem_MoveDown);
            line.ResizeLine += new ResizeLineEventHandler(LineItem_ResizeLine);
            line.UpdatePrice += new UpdatePriceEventHandler(LineItem_Changed);
            line.UpdateStyle += new UpdateStyleEventHandler(LineItem_Changed);
            line.UpdateStatus += new StatusUpdateEventHandler(LineItem_Changed);
            line.CopyLineValues += new CopyLineValuesEventHandler(LineItem_CopyLineValues);
            line.ShowPriceHover += new ShowPriceHoverEventHandler(LineItem_ShowPriceHover);
            if (lineItems.Count > 0)
            {
                line.Top = ((OrderLineItem)lineItems[lineItems.Count - 1]).Bottom;
            }
            lineItems.Add(line);
            LinesPanel.Controls.Add(line);
            return line;
        }

        /// <summary>
        /// Takes the line and its door off the job and numbers the remaining doors 1, 2, 3...
        /// The line's delete button then raises the events that update the totals and saves the
        /// job.
        /// </summary>
        public void RemoveLineItem(OrderLineItem line)
        {
            job.Doors.Remove(line.Door);
            lineItems.Remove(line);
            LinesPanel.Controls.Remove(line);
            line.Dispose();
            for (int i = 0; i < job.Doors.Count; i++)
            {
                ((Door)job.Doors[i]).OpeningNumber = (i + 1).ToString();
            }
            LayOutLineItems();
        }

        /// <summary>
        /// Sorts the lines by their place on the page, stacks them from the top in that order
        /// at their own heights, colours them alternately, shows each door's opening number, and
        /// hides the first up arrow and the last down arrow.
        /// </summary>
        private void LayOutLineItems()
        {
            lineItems.Sort(new ControlYSorter());
            int top = LinesPanel.AutoScrollPosition.Y;
            for (int i = 0; i < lineItems.Count; i++)
            {
                OrderLineItem line = (OrderLineItem)lineItems[i];
                line.Location = new Point(0, top);
                line.BackColor = i % 2 == 0 ? LINE_COLOR : ALTERNATE_LINE_COLOR;
                line.Renumber();
                line.ShowArrows();
                top += line.Height;
            }
            if (lineItems.Count > 0)
            {
                ((OrderLineItem)lineItems[0]).HideUpArrow();
                ((OrderLineItem)lineItems[lineItems.Count - 1]).HideDownArrow();
            }
        }

        /// <summary>
        /// The job's door, hardware and labour totals, and their sum with the additional items.
        /// </summary>
        private void UpdateTotals()
        {
            decimal doorTotal = 0;
            decimal hardwareTotal = 0;
            decimal installTotal = 0;
            foreach (Door door in job.Doors)
            {
                doorTotal += door.DoorPrice;
                hardwareTotal += door.HardwarePrice;
                installTotal += door.LaborPrice;
            }
            job.DoorTotal = doorTotal;
            job.HardwareTotal = hardwareTotal;
            job.InstallTotal = installTotal;
            job.JobTotal = doorTotal + hardwareTotal + installTotal + job.AdditionalItemsTotal;
            DoorTotalLabel.Text = "Doors: " + job.DoorTotal.ToString("C");
            HardwareTotalLabel.Text = "Hardware: " + job.HardwareTotal.ToString("C");
            InstallTotalLabel.Text = "Labor: " + job.InstallTotal.ToString("C");
            JobTotalLabel.Text = "Total: " + job.JobTotal.ToString("C");
            StatusLabel.Text = job.SalesStatus;
        }

        /// <summary>
        /// The line and the one above swap places: their doors swap opening numbers in the job,
        /// and the lines swap places on the page.
        /// </summary>
        private void LineItem_MoveUp(object sender, MoveEventArgs e)
        {
            int index = lineItems.IndexOf(sender);
            if (index > 0)
            {
                job.MoveDoorUp(e.Door);
                SwapLineItems((OrderLineItem)lineItems[index - 1], (OrderLineItem)sender);
            }
        }

        private void LineItem_MoveDown(object sender, MoveEventArgs e)
        {
            int index = lineItems.IndexOf(sender);
            if (index >= 0 && index < lineItems.Count - 1)
            {
                job.MoveDoorDown(e.Door);
                SwapLineItems((OrderLineItem)sender, (OrderLineItem)lineItems[index + 1]);
            }
        }

        private void SwapLineItems(OrderLineItem upper, OrderLineItem lower)
        {
            int upperTop = upper.Top;
            upper.Top = lower.Top;
            lower.Top = upperTop;
            LayOutLineItems();
            MainPage.SaveJob(job);
        }

        private void LineItem_ResizeLine(object sender, EventArgs e)
        {
            OrderLineItem line = (OrderLineItem)sender;
            line.Height = line.IsHardwareExpanded ? EXPANDED_LINE_HEIGHT : COLLAPSED_LINE_HEIGHT;
            LayOutLineItems();
        }

        private void LineItem_Changed(object sender, EventArgs e)
        {
            UpdateTotals();
        }

        /// <summary>
        /// A new door with the line's specs, numbered after the last door, on a new last line.
        /// </summary>
        private void LineItem_CopyLineValues(object sender, EventArgs e)
        {
            Door door = ((OrderLineItem)sender).Door.Clone();
            door.OpeningNumber = (job.Doors.Count + 1).ToString();
            job.Doors.Add(door);
            OrderLineItem line = AddLineItem(door);
            LayOutLineItems();
            // The new line prices its door once its height is chosen.
            line.Reprice();
            UpdateTotals();
            MainPage.SaveJob(job);
        }

        /// <summary>
        /// Shows how the door price is made up, at the point the line gives, kept on the page;
        /// a click on it closes it.
        /// </summary>
        private void LineItem_ShowPriceHover(object sender, PriceHoverEventArgs e)
        {
            Door door = e.Door;
            DataLayer dataLayer = DataLayer.GetInstance();
            PriceHoverLabel.Text =
                "Style: " + dataLayer.GetDoorStylePrice(door.Style).ToString("C") + "\n" +
                "Core: " + dataLayer.GetDoorCorePrice(door.Core).ToString("C") + "\n" +
                "Glass: " + dataLayer.GetGlassInsertPrice(door.GlassInsertID).ToString("C") + "\n" +
                "Panel: " + dataLayer.GetPanelPrice(door.PanelID).ToString("C") + "\n" +
                "Sticking: " + dataLayer.GetStickingPrice(door.StickingID).ToString("C") + "\n" +
                "Paint: " + dataLayer.GetDoorFinishPrice(door).ToString("C") + "\n" +
                "Size: " + (door.ApplySizePrice ? door.SizePrice.ToString("C") : "not applied") + "\n" +
                "Multiplier (all above): " + dataLayer.GetDoorSystemMultiplier(door.System) + "\n" +
                "System: " + dataLayer.GetDoorSystemPrice(door.System).ToString("C") + "\n" +
                "Door price: " + door.DoorPrice.ToString("C") + (door.DoorPriceOverride ? " (typed)" : "");
            Point point = PointToClient(((Control)sender).PointToScreen(new Point(e.X, e.Y)));
            point.X = Math.Max(0, Math.Min(point.X, ClientSize.Width - PriceHoverLabel.Width));
            point.Y = Math.Max(0, Math.Min(point.Y, ClientSize.Height - PriceHoverLabel.Height));
            PriceHoverLabel.Location = point;
            PriceHoverLabel.Visible = true;
            PriceHoverLabel.BringToFront();
        }

        private void PriceHoverLabel_Click(object sender, EventArgs e)
        {
            PriceHoverLabel.Visible = false;
        }

        /// <summary>
        /// Edits the job's door defaults, which new and copied doors take; a job without defaults
        /// gets an empty set first.
        /// </summary>
        private void DoorDefaultsButton_Click(object sender, EventArgs e)
        {
            if (job.Defaults == null)
            {
                job.Defaults = new DoorDefaults();
            }
            using (DoorDefaultsDialog dialog = new DoorDefaultsDialog(job.Defaults))
            {
                if (dialog.ShowDialog(MainPage.GetInstance()) == DialogResult.OK)
                {
                    MainPage.SaveJob(job);
                }
            }
        }

        private void PrintButton_Click(object sender, EventArgs e)
        {
            MainPage.SaveJob(job);
            using (PrintJobDialog dialog = new PrintJobDialog(job))
            {
                dialog.ShowDialog(MainPage.GetInstance());
            }
        }

        private void UploadButton_Click(object sender, EventArgs e)
        {
            MainPage.SaveJob(job);
            MainPage.OpenUploadPage();
        }
    }
}
