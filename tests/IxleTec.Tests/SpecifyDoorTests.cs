/*
 * Drives the door specification pages as a user would. Each test downloads a seed job or builds
 * the pocket job, opens one of its doors, sets the page's private controls by name and clicks its
 * buttons. CloseMessageBox runs an action and returns the text of the message box it raised, or
 * null when none appeared. The tests use it both for the astragal warning on load and for the
 * Finished checks. ReadBack gives the door as saved, and Dispose returns to the menu after every
 * test.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using IxleTec.Models;
using IxleTec.UserControls;
using Xunit;
using static IxleTec.Tests.SpecifyHelpers;

namespace IxleTec.Tests
{
    /// <summary>
    /// The door specification pages on the seed jobs PO 10231 (Master, Bath 2 and Linen, single
    /// swing) and PO 10198 (a double swing pair with an astragal, and a 2-door bypass), and on a
    /// pocket door built in code.
    /// </summary>
    [Collection("Signed-in start")]
    public class SpecifyDoorTests : IDisposable
    {
        /// <summary>
        /// Compared exactly with the shown text, so any change in the page's wording fails every
        /// test that opens the double swing.
        /// </summary>
        private const string AstragalWarning = "Warning: you currently are using a Dummy lockset with an astragal door instead of a non-dummy.";

        /// <summary>
        /// xUnit calls Dispose after each test on that test's own instance. Going back to the menu
        /// and pumping messages lets the next test start from the same page.
        /// </summary>
        public void Dispose()
        {
            MainPage.OpenMenuPage();
            Application.DoEvents();
        }

        /// <summary>
        /// Opens the seed double-swing door, whose dummy lockset with an astragal the page warns
        /// of as it loads.
        /// </summary>
        private static void OpenDoubleSwing(Job job)
        {
            // The first door of PO 10198 is the double swing pair. Its warning appears while it
            // loads, so it is caught and closed inside the open itself.
            Assert.Equal(AstragalWarning, CloseMessageBox(() => Open(job, (Door)job.Doors[0])));
        }

        [Fact]
        public void EachSystemOpensItsPageWithTheDoorsValuesAndAPreview()
        {
            Job job = SeedJobs.Download("10231");
            Open(job, (Door)job.Doors[0]);
            UserControl page = Page();
            Assert.IsType<SpecifySingleSwingPage>(page);
            // The label counts from 1 over the job's doors, so the first of three shows "1 of 3".
            Assert.Equal("1 of 3", Reach.Field<Label>(page, "DoorNumberLabel").Text);
            Assert.Equal("Master", Reach.Field<ComboBox>(page, "RoomComboBox").Text);
            Assert.Equal("Left", Reach.Field<ComboBox>(page, "SwingComboBox").Text);
            Assert.Equal("3", Reach.Field<ComboBox>(page, "HingeQuantityComboBox").Text);
            Assert.Equal("Standard", Reach.Field<ComboBox>(page, "BoreComboBox").Text);
            Assert.Equal("2.375", Reach.Field<ComboBox>(page, "HandleBacksetComboBox").Text);
            Assert.Equal(".625", Reach.Field<ComboBox>(page, "FloorRevealComboBox").Text);
            Assert.NotNull(Reach.Field<PictureBox>(page, "DoorPreviewPictureBox").Image);

            job = SeedJobs.Download("10198");
            OpenDoubleSwing(job);
            page = Page();
            Assert.IsType<SpecifyDoubleSwingPage>(page);
            Assert.True(Reach.Field<Panel>(page, "DoubleSwingOptionsPanel").Visible);
            Assert.Equal("Left", Reach.Field<ComboBox>(page, "DoubleDoorsSwingComboBox").Text);
            Assert.Equal("3", Reach.Field<ComboBox>(page, "DoubleDoorsHingeQuantityComboBox").Text);
            Assert.True(Reach.Field<CheckBox>(page, "DoubleDoorTastragalCheckbox").Checked);
            Assert.Equal("ACTIVE DOOR (Left swing)", Reach.Field<OrientedTextLabel>(page, "ActiveDoorLabel").Text);
            Assert.Equal(306, Reach.Field<PictureBox>(page, "DoorPreviewPictureBox").Width);

            Open(job, (Door)job.Doors[1]);
            page = Page();
            Assert.True(Reach.Field<Panel>(page, "BypassOptionsPanel").Visible);
            Assert.Equal("Standard Track", Reach.Field<ComboBox>(page, "BypassTrackComboBox").Text);
            Assert.Equal("2", Reach.Field<ComboBox>(page, "BypassNumDoorsComboBox").Text);

            job = PocketJob();
            Open(job, (Door)job.Doors[0]);
            page = Page();
            Assert.True(Reach.Field<Panel>(page, "PocketOptionsPanel").Visible);
            Assert.Equal("Standard", Reach.Field<ComboBox>(page, "PocketLatchComboBox").Text);
            Assert.Equal(".625", Reach.Field<ComboBox>(page, "PocketFloorRevealComboBox").Text);
        }

        /// <summary>
        /// A new hinge count on a double prehung pair gives it that many hinges on each door.
        /// </summary>
        [Fact]
        public void ADoublePrehungsHingeCountSetsItsHinges()
        {
            Job job = PocketJob();
            Door door = (Door)job.Doors[0];
            // Turns the pocket job's door into a double prehung with three hinges per door before
            // the page opens.
            door.System = "Double Prehung";
            door.HingesPerDoor = 3;
            door.HingeSize = 3.5;
            door.HingesMatchLockset = false;
            Open(job, door);
            Reach.Field<ComboBox>(Page(), "DoublePrehungHingeQuantityComboBox").SelectedItem = "2";
            // Choosing 2 per door on a pair must give 2 × 2 = 4 hinge entries, not more. No hinges
            // from the earlier count of 3 may remain.
            Assert.Equal(4, door.ExtraHardware.Cast<ExtraHardware>().Count(h => h.Name.Contains("Hinge")));
        }

        [Fact]
        public void TheSingleSwingPreviewFollowsTheSwingAndAChangeIsKeptAfterBackAndReopening()
        {
            Job job = SeedJobs.Download("10231");
            Door door = (Door)job.Doors[0];
            Open(job, door);
            UserControl page = Page();
            PictureBox preview = Reach.Field<PictureBox>(page, "DoorPreviewPictureBox");
            // Keeps the left-swing image so the check can tell that a new picture was set. Only
            // the reference is compared, not the pixels.
            System.Drawing.Image leftSwing = preview.Image;

            Reach.Field<ComboBox>(page, "SwingComboBox").SelectedItem = "Right";
            Assert.NotSame(leftSwing, preview.Image);
            Reach.Field<ComboBox>(page, "HingeQuantityComboBox").SelectedItem = "4";
            // Back must save the changed swing and hinge count and return to the order's item
            // list. Reopening the same door must then show the saved values.
            Click(page, "BackButton");
            Assert.IsType<OrderLineItemContainer>(Page());

            Door saved = ReadBack(job, 0);
            Assert.Equal("Right", saved.Swing);
            Assert.Equal(4, saved.HingesPerDoor);
            Open(job, door);
            Assert.Equal("Right", Reach.Field<ComboBox>(Page(), "SwingComboBox").Text);
            Assert.Equal("4", Reach.Field<ComboBox>(Page(), "HingeQuantityComboBox").Text);
        }

        [Fact]
        public void NextMovesToTheNextDoor()
        {
            Job job = SeedJobs.Download("10231");
            Open(job, (Door)job.Doors[0]);
            Click(Page(), "NextDoorButton");
            Assert.IsType<SpecifySingleSwingPage>(Page());
            Assert.Equal("2 of 3", Reach.Field<Label>(Page(), "DoorNumberLabel").Text);
            Assert.Equal("Bath 2", Reach.Field<ComboBox>(Page(), "RoomComboBox").Text);

            Open(job, (Door)job.Doors[2]);
            Assert.False(Reach.Field<Button>(Page(), "NextDoorButton").Visible);

            job = SeedJobs.Download("10198");
            OpenDoubleSwing(job);
            // From the double swing, Next leads to the bypass, the job's second and last door.
            Click(Page(), "NextDoorButton");
            Assert.Equal("2 of 2", Reach.Field<Label>(Page(), "DoorNumberLabel").Text);
            Assert.True(Reach.Field<Panel>(Page(), "BypassOptionsPanel").Visible);
        }

        [Fact]
        public void FinishedWithAnOptionMissingShowsTheMessageAndStays()
        {
            Job job = SeedJobs.Download("10231");
            Door single = (Door)job.Doors[0];
            // A backset of zero counts as missing: Finished shows the message and the same page
            // instance stays open.
            single.HandleBackset = 0;
            Open(job, single);
            UserControl page = Page();
            Assert.Equal("Please enter a handle backset before measuring.", CloseMessageBox(() => Click(page, "FinishedButton")));
            Assert.Same(page, Page());

            // The double-swing check is the controller's, which asks for the handle backset too.
            job = SeedJobs.Download("10198");
            ((Door)job.Doors[0]).HandleBackset = 0;
            OpenDoubleSwing(job);
            page = Page();
            Assert.Equal("Please enter a handle backset before measuring.", CloseMessageBox(() => Click(page, "FinishedButton")));
            Assert.Same(page, Page());

            ((Door)job.Doors[1]).Track = null;
            Open(job, (Door)job.Doors[1]);
            page = Page();
            // A bypass without a track type is refused with its own message.
            Assert.Equal("Please enter the track type before measuring.", CloseMessageBox(() => Click(page, "FinishedButton")));
            Assert.Same(page, Page());
        }

        [Fact]
        public void FinishedOnACompleteDoorSavesAndLeavesForTheMeasurePage()
        {
            Job job = SeedJobs.Download("10231");
            Door single = (Door)job.Doors[0];
            Open(job, single);
            UserControl page = Page();
            // The notes are set on the door object after the page opened. Finished is expected to
            // save that object and leave for another page, with no message.
            single.Notes = "Finished";
            Assert.Null(CloseMessageBox(() => Click(page, "FinishedButton")));
            Assert.NotSame(page, Page());
            Assert.Equal("Finished", ReadBack(job, 0).Notes);

            job = SeedJobs.Download("10198");
            OpenDoubleSwing(job);
            page = Page();
            ((Door)job.Doors[0]).Notes = "Finished";
            Assert.Null(CloseMessageBox(() => Click(page, "FinishedButton")));
            Assert.NotSame(page, Page());
            Assert.Equal("Finished", ReadBack(job, 0).Notes);
        }
    }
}
