using System.Windows.Forms;
using IxleTec.Models;
using IxleTec.UserControls;
using Xunit;
using static IxleTec.Tests.SpecifyHelpers;

namespace IxleTec.Tests
{
    public class SpecifyDoorTests : System.IDisposable
    {
        /// <summary>
        /// Leaves the main window on the menu, hidden, as the other tests expect it.
        /// </summary>
        public void Dispose()
        {
            MainPage.OpenMenuPage();
            MainPage.GetInstance().Hide();
        }

        [Fact]
        public void EachSystemOpensItsPageWithTheDoorsValuesAndAPreview()
        {
            Job job = MakeJob();

            Open(job, (Door)job.Doors[0]);
            UserControl page = Page();
            Assert.IsType<SpecifySingleSwingPage>(page);
            Assert.Equal("1 of 4", Find<Label>(page, "DoorNumberLabel").Text);
            Assert.Equal("Right", Find<ComboBox>(page, "SwingComboBox").Text);
            Assert.Equal("3", Find<ComboBox>(page, "HingeQuantityComboBox").Text);
            Assert.Equal("Standard", Find<ComboBox>(page, "BoreComboBox").Text);
            Assert.NotNull(Find<PictureBox>(page, "DoorPreviewPictureBox").Image);

            Open(job, (Door)job.Doors[1]);
            page = Page();
            Assert.IsType<SpecifyDoubleSwingPage>(page);
            Assert.True(Find<Panel>(page, "DoubleSwingOptionsPanel").Visible);
            Assert.Equal("5/8", Find<ComboBox>(page, "DoubleDoorsHingeRadiusComboBox").Text);
            Assert.Equal(306, Find<PictureBox>(page, "DoorPreviewPictureBox").Width);

            Open(job, (Door)job.Doors[2]);
            page = Page();
            Assert.IsType<SubPageSpecifyDoor>(page);
            Assert.True(Find<Panel>(page, "PocketOptionsPanel").Visible);
            Assert.Equal("Standard", Find<ComboBox>(page, "PocketLatchComboBox").Text);

            Open(job, (Door)job.Doors[3]);
            page = Page();
            Assert.True(Find<Panel>(page, "BypassOptionsPanel").Visible);
            Assert.Equal("Standard", Find<ComboBox>(page, "BypassBoresComboBox").Text);
        }

        [Fact]
        public void TheSingleSwingPreviewFollowsTheSwingAndAChangeIsKeptAfterBackAndReopening()
        {
            Job job = MakeJob();
            Door door = (Door)job.Doors[0];
            Open(job, door);
            UserControl page = Page();
            PictureBox preview = Find<PictureBox>(page, "DoorPreviewPictureBox");
            System.Drawing.Image rightSwing = preview.Image;

            Find<ComboBox>(page, "SwingComboBox").SelectedItem = "Left";
            Application.DoEvents();
            Assert.NotSame(rightSwing, preview.Image);
            Click(page, "BackButton");

            Assert.Equal("Left", ReadBack(job, 0).Swing);
            Open(job, door);
            Assert.Equal("Left", Find<ComboBox>(Page(), "SwingComboBox").Text);

            Door pocket = (Door)job.Doors[2];
            Open(job, pocket);
            Find<ComboBox>(Page(), "PocketLatchComboBox").SelectedItem = "None";
            Click(Page(), "BackButton");
            Assert.Equal("None", ReadBack(job, 2).LocksetBoring);
            Open(job, pocket);
            Assert.Equal("None", Find<ComboBox>(Page(), "PocketLatchComboBox").Text);
        }

        [Fact]
        public void NextMovesToTheNextDoor()
        {
            Job job = MakeJob();
            Open(job, (Door)job.Doors[0]);

            Click(Page(), "NextDoorButton");
            Assert.IsType<SpecifyDoubleSwingPage>(Page());
            Assert.Equal("2 of 4", Find<Label>(Page(), "DoorNumberLabel").Text);

            Open(job, (Door)job.Doors[3]);
            Assert.False(Find<Button>(Page(), "NextDoorButton").Visible);
        }

        [Fact]
        public void FinishedWithAnOptionMissingShowsTheMessageAndStays()
        {
            Job job = MakeJob();
            Door single = (Door)job.Doors[0];
            single.HandleBackset = 0;
            Open(job, single);
            UserControl page = Page();
            string message = CloseMessageBox(() => Click(page, "FinishedButton"));
            Assert.Equal("Please enter a handle backset before measuring.", message);
            Assert.Same(page, Page());

            // The double-swing check is the controller's, which asks for the handle backset too.
            Door doubleDoor = (Door)job.Doors[1];
            doubleDoor.HandleBackset = 0;
            Open(job, doubleDoor);
            page = Page();
            message = CloseMessageBox(() => Click(page, "FinishedButton"));
            Assert.Equal("Please enter a handle backset before measuring.", message);
            Assert.Same(page, Page());

            Door bypass = (Door)job.Doors[3];
            bypass.Track = null;
            Open(job, bypass);
            page = Page();
            message = CloseMessageBox(() => Click(page, "FinishedButton"));
            Assert.Equal("Please enter the track type before measuring.", message);
            Assert.Same(page, Page());
        }

        [Fact]
        public void FinishedOnACompleteDoorSavesAndLeavesForTheMeasurePage()
        {
            Job job = MakeJob();
            foreach (int index in new[] { 0, 1, 2 })
            {
                Open(job, (Door)job.Doors[index]);
                UserControl page = Page();
                ((Door)job.Doors[index]).Notes = "Finished " + index;
                Assert.Null(CloseMessageBox(() => Click(page, "FinishedButton")));
                Assert.NotSame(page, Page());
                Assert.Equal("Finished " + index, ReadBack(job, index).Notes);
            }
        }
    }
}
