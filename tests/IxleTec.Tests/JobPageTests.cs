/*
 * Opens seed jobs on the job page through MainPage and drives its order lines as a user would,
 * setting combo boxes and text boxes reached through private fields. It then checks door order,
 * numbering, catalogue prices, typed price overrides, copying, deleting and what a reopened job
 * keeps. Application.DoEvents is called after each page change so that the controls exist before
 * they are searched. Dispose goes back to the menu page after every test, so each test opens its
 * own job page from a fresh download.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

using IxleTec.Models;
using IxleTec.Persistence;
using IxleTec.UserControls;
using IxleTec.XmlSerialization;

namespace IxleTec.Tests
{
    /// <summary>
    /// The job page on the seed job PO 10231: Master, Bath 2 and Linen, all Single Swing, priced
    /// from the catalogue the signed-in start copied.
    /// </summary>
    [Collection("Signed-in start")]
    public class JobPageTests : IDisposable
    {
        public void Dispose()
        {
            MainPage.OpenMenuPage();
            Application.DoEvents();
        }

        /// <summary>
        /// Single fails the test when the page holds no order line container or more than one.
        /// </summary>
        private static OrderLineItemContainer OpenJobPage(Job job)
        {
            MainPage.OpenJobPage(job);
            Application.DoEvents();
            return StartTests.Descendants(MainPage.GetInstance()).OfType<OrderLineItemContainer>().Single();
        }

        private static OrderLineItem[] Lines(OrderLineItemContainer page)
        {
            return page.LineItems.Cast<OrderLineItem>().ToArray();
        }

        /// <summary>
        /// Items are matched by their ToString text, and Single fails when none or several match.
        /// </summary>
        private static void Choose(OrderLineItem line, string comboBoxName, string text)
        {
            ComboBox comboBox = Reach.Field<ComboBox>(line, comboBoxName);
            comboBox.SelectedItem = comboBox.Items.Cast<object>().Single(item => item.ToString() == text);
        }

        private static void TypePrice(OrderLineItem line, string text)
        {
            TextBox price = Reach.Field<TextBox>(line, "PriceTextBox");
            price.Text = text;
            // OnLeave is protected, so it is called through reflection as if focus had left the
            // box; the line has taken the typed price by the time this returns.
            typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(price, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void TheJobPageShowsALinePerDoorInOrderPricedByTheCatalogueAndATypedPriceHolds()
        {
            Job job = SeedJobs.Download("10231");
            OrderLineItemContainer page = OpenJobPage(job);

            OrderLineItem[] lines = Lines(page);
            Assert.Equal(new[] { "Master", "Bath 2", "Linen" }, lines.Select(l => l.Door.RoomLocation));
            Assert.Equal(new[] { "1", "2", "3" }, lines.Select(l => Reach.Field<Label>(l, "LineItemOpeningNumberLabel").Text));

            // Linen on Double Swing (store price 60, multiplier 2) in Bright White (store price 30):
            // (6 Panel Colonist 105 + Solid Core 40) x 2 + 60 + 30 x 2 + size 80 x 1.375 40 x 2.
            Choose(lines[2], "DoorSystemComboBox", "Double Swing");
            Choose(lines[2], "PaintComboBox", "Bright White");
            // The formula comes to 290 + 60 + 60 + 80 = 490.
            Assert.Equal((105m + 40m) * 2 + 60m + 30m * 2 + 40m * 2, lines[2].Door.DoorPrice);

            // A typed price turns blue and holds when a new height reprices the door.
            TypePrice(lines[1], "150");
            // The height change comes after the typed price, so the override must survive a
            // reprice.
            Choose(lines[1], "OpeningHeightComboBox", "84");
            Assert.Equal(150m, lines[1].Door.DoorPrice);
            Assert.True(lines[1].Door.DoorPriceOverride);
            Assert.Equal(Color.Blue, Reach.Field<TextBox>(lines[1], "PriceTextBox").ForeColor);
            // The job total includes the typed 150 rather than the catalogue price.
            Assert.Equal(lines.Sum(l => l.Door.DoorPrice), job.DoorTotal);

            // Hardware that comes in no functions leaves the line complete without one.
            lines[0].Door.HardwareHasFunction = false;
            lines[0].Door.HardwareFunctionID = 0;
            Assert.True(lines[0].Door.CheckIfDoorSpecified());
        }

        /// <summary>
        /// The only line of a job is repriced when its style changes: 6 Panel Colonist 105, Hollow
        /// Core 0, Bright White 30 and size 80 x 1.375 0.
        /// </summary>
        [Fact]
        public void ANewStyleRepricesTheOnlyLineOfAJob()
        {
            Job job = SeedJobs.Download("10231");
            // Bath 2 and Linen are removed before the page opens, so the page builds a single
            // line.
            job.Doors.RemoveRange(1, 2);
            OrderLineItem master = Lines(OpenJobPage(job)).Single();
            Choose(master, "DoorStyleComboBox", "6 Panel Colonist");
            // 135 is 105 + 0 + 30 + 0.
            Assert.Equal(105m + 30m, master.Door.DoorPrice);
        }

        /// <summary>
        /// PO 10198's bypass door has its Round Pull in Satin Nickel: its line is complete, so its
        /// measure light opens the bypass specification page, Measure there the measure page, and
        /// the job is offered for upload.
        /// </summary>
        [Fact]
        public void TheBypassLineIsCompleteAndItsLightLeadsToTheMeasurePage()
        {
            Job job = SeedJobs.Download("10198");
            OrderLineItem bypass = Lines(OpenJobPage(job))[1];
            Assert.Equal("Round Pull", Reach.Field<ComboBox>(bypass, "HardwareComboBox").Text);
            Assert.Equal("Satin Nickel", Reach.Field<ComboBox>(bypass, "HardwareFinishComboBox").Text);
            // Being among the finished job files is how the test checks that the job is offered
            // for upload.
            Assert.Contains(FileSystem.GetFinishedJobFilesFromJambscan().Cast<Job>(), finished => finished.PoNumber == "10198");

            Assert.Null(SpecifyHelpers.CloseMessageBox(() => SpecifyHelpers.Click(bypass, "InlineMeasureButton")));
            // The visible bypass options panel shows that the page reached is the bypass
            // specification page.
            Assert.True(Reach.Field<Panel>(SpecifyHelpers.Page(), "BypassOptionsPanel").Visible);
            Assert.Null(SpecifyHelpers.CloseMessageBox(() => SpecifyHelpers.Click(SpecifyHelpers.Page(), "FinishedButton")));
            Assert.IsType<SubPageMeasureDoor>(SpecifyHelpers.Page());
        }

        [Fact]
        public void ALineMovesDownIsCopiedAndIsDeletedWithTheDoorsRenumbered()
        {
            Job job = SeedJobs.Download("10231");
            OrderLineItemContainer page = OpenJobPage(job);

            OrderLineItem master = Lines(page)[0];
            // The move is raised on Master's own line with its door, and it must reorder both the
            // page's lines and job.Doors.
            master.OnMoveDown(new MoveEventArgs(master.Door));
            OrderLineItem[] lines = Lines(page);
            Assert.Equal(new[] { "Bath 2", "Master", "Linen" }, lines.Select(l => l.Door.RoomLocation));
            Assert.Equal(new[] { "Bath 2", "Master", "Linen" }, job.Doors.Cast<Door>().Select(d => d.RoomLocation));
            // Opening labels are renumbered by position, not carried with the moved door.
            Assert.Equal(new[] { "1", "2", "3" }, lines.Select(l => Reach.Field<Label>(l, "LineItemOpeningNumberLabel").Text));
            Assert.True(lines[0].Top < lines[1].Top && lines[1].Top < lines[2].Top);
            // Only the top line hides its move-up arrow.
            Assert.False(Reach.Field<PictureBox>(lines[0], "MoveUpPictureBox").Visible);
            Assert.True(Reach.Field<PictureBox>(lines[1], "MoveUpPictureBox").Visible);

            // The copy of Linen is door 4, priced as Linen: 105 + 40 + 0 + 40, with its hinges' own finish.
            lines[2].Door.HardwareHingeFinish = "Satin Nickel";
            lines[2].OnCopyLineValues(EventArgs.Empty);
            lines = Lines(page);
            Assert.Equal(4, job.Doors.Count);
            // The copy is appended at the end and numbered after the last door.
            Assert.Equal("4", lines[3].Door.OpeningNumber);
            Assert.Equal("6 Panel Colonist", lines[3].Door.Style);
            Assert.Equal(185m, lines[3].Door.DoorPrice);
            Assert.Equal(new[] { "Polished Brass", "Satin Nickel" }, new[] { lines[3].Door.HardwareFinish, lines[3].Door.HardwareHingeFinish });

            // lines[1] is Master here. Removing it closes the gap, and the copy's room comes back
            // null, hence the "" fallback.
            page.RemoveLineItem(lines[1]);
            Assert.Equal(new[] { "Bath 2", "Linen", "" }, Lines(page).Select(l => l.Door.RoomLocation ?? ""));
            // The remaining doors are renumbered 1 to 3 in job.Doors, not only on the labels.
            Assert.Equal(new[] { "1", "2", "3" }, job.Doors.Cast<Door>().Select(d => d.OpeningNumber));
            Assert.DoesNotContain(lines[1], StartTests.Descendants(page));
        }

        [Fact]
        public void DefaultsNotesPricesAndOrderAreKeptWhenTheJobIsOpenedAgain()
        {
            Job job = SeedJobs.Download("10231");
            OrderLineItemContainer page = OpenJobPage(job);

            // The handler is registered before the click that shows the dialog, which the handler
            // then fills and closes.
            SeedJobs.WhenShown<DoorDefaultsDialog>(dialog =>
            {
                Reach.Field<ComboBox>(dialog, "DefaultHingeRadiusComboBox").SelectedItem = "Square";
                Reach.Field<ComboBox>(dialog, "DefaultHingeQuantityComboBox").SelectedItem = "4";
                Reach.Click(dialog, "OkButton");
            });
            Reach.Click(page, "DoorDefaultsButton");
            Assert.Equal("Square", job.Defaults.HingeRadius);
            Assert.Equal(4, job.Defaults.HingeQuantity);

            OrderLineItem master = Lines(page)[0];
            SeedJobs.WhenShown<NotesDialog>(dialog =>
            {
                dialog.NotesTextBox.Text = "Hinge side faces the hall";
                dialog.AcceptButton.PerformClick();
            });
            // The note, the typed price and the move are all made on Master before the page is
            // left.
            Reach.Click(master, "ItemNotesButton");
            TypePrice(master, "150");
            master.OnMoveDown(new MoveEventArgs(master.Door));

            MainPage.OpenMenuPage();
            // The job is read from its file on disk, so each change checked below must have been
            // saved by the time the menu page opened.
            Job reopened = JobXmlSerializer.ReadJobFromFile(ConfigSettings.JobsPath + "\\" + job.FileName);
            OrderLineItem[] lines = Lines(OpenJobPage(reopened));
            Assert.Equal(new[] { "Bath 2", "Master", "Linen" }, lines.Select(l => l.Door.RoomLocation));
            // Master is now second, and its note, typed price and override flag came back with it.
            Assert.Equal("Hinge side faces the hall", lines[1].Door.Notes);
            Assert.Equal(150m, lines[1].Door.DoorPrice);
            Assert.True(lines[1].Door.DoorPriceOverride);
            Assert.Equal("Square", reopened.Defaults.HingeRadius);
            Assert.Equal(4, reopened.Defaults.HingeQuantity);
        }
    }
}
