using System.Linq;
using System.Web;
using System.Xml;
using System.Windows.Forms;
using Xunit;

namespace IxleTec.Tests
{
    public class MeasureToolTests
    {
        // A right-swing single door: hinges on the left jamb, the strike on the right one, and a
        // right top (point 5) that sits lower than the left top (point 3).
        private const string DoorXml =
            "<Item><DoorSystem Value=\"Single Swing\" /><LocksetBoring Value=\"Standard\" />" +
            "<HingeSize Value=\"3.5\" /><HingesPerDoor Value=\"2\" /><RoomLocation Value=\"Den\" />" +
            "<DoorX1 Value=\"0\" /><DoorY1 Value=\"0\" /><DoorX2 Value=\"0.1\" /><DoorY2 Value=\"40\" />" +
            "<DoorX3 Value=\"0.2\" /><DoorY3 Value=\"80\" /><DoorX4 Value=\"15\" /><DoorY4 Value=\"80\" />" +
            "<DoorX5 Value=\"30.2\" /><DoorY5 Value=\"79.8\" /><DoorX6 Value=\"30.1\" /><DoorY6 Value=\"40\" />" +
            "<DoorX7 Value=\"30\" /><DoorY7 Value=\"0\" />" +
            "<HingeX1 Value=\"0.2\" /><HingeY1 Value=\"74\" /><HingeX2 Value=\"0.2\" /><HingeY2 Value=\"70.5\" />" +
            "<HingeX3 Value=\"0.1\" /><HingeY3 Value=\"10\" /><HingeX4 Value=\"0.1\" /><HingeY4 Value=\"6.5\" />" +
            "<StrikeX1 Value=\"30.1\" /><StrikeY1 Value=\"36\" /></Item>";

        private static double Value(XmlDocument dom, string name)
        {
            return double.Parse(dom.SelectSingleNode("Item/" + name + "/@Value").Value);
        }

        [Fact]
        public void TheAdjustToolChangesTheTopWidthAndHingeDistanceAndKeepsTheRest()
        {
            using (MeasureAdjustDialog dialog = new MeasureAdjustDialog())
            {
                dialog.Show();
                // An empty box is answered with the parser's message, and no adjusters appear.
                Assert.NotNull(SpecifyHelpers.CloseMessageBox(() => Reach.Click(dialog, "LoadButton")));
                Assert.Null(Reach.Field<MeasureAdjuster>(dialog, "TopWidthAdjuster"));
                // Apply before any record is loaded leaves the output empty.
                Reach.Click(dialog, "DoItButton");
                Assert.Equal("", Reach.Field<TextBox>(dialog, "ReEncodedTextBox").Text);
                Reach.Field<TextBox>(dialog, "EncodedTextBox").Text = HttpUtility.UrlEncode(DoorXml);
                Reach.Click(dialog, "LoadButton");

                MeasureAdjuster topWidth = Reach.Field<MeasureAdjuster>(dialog, "TopWidthAdjuster");
                Assert.Equal(30, topWidth.Value, 6);
                Reach.Click(topWidth, "GrowButton");
                MeasureAdjuster hinge = Reach.Field<MeasureAdjuster>(dialog, "TopHingeDistanceAdjuster");
                Assert.Equal(6.0, hinge.Value, 6);
                Reach.Click(hinge, "GrowButton");
                Reach.Click(dialog, "DoItButton");

                XmlDocument result = new XmlDocument();
                result.LoadXml(HttpUtility.UrlDecode(Reach.Field<TextBox>(dialog, "ReEncodedTextBox").Text));
                // The top width is measured from the left top point, which is not at X 0.
                Assert.Equal(30.21, Value(result, "DoorX5"), 6);
                Assert.Equal(73.99, Value(result, "HingeY1"), 6);
                Assert.Equal(6.49, Value(result, "HingeY4"), 6);
                // The strike was not touched, so it stays where it was.
                Assert.Equal(36, Value(result, "StrikeY1"), 6);
                Assert.Equal("Den", result.SelectSingleNode("Item/RoomLocation/@Value").Value);
                Assert.Equal(30, Value(result, "DoorX7"), 6);

                // Loading again replaces the seven adjusters rather than adding seven more.
                Reach.Click(dialog, "LoadButton");
                Assert.Equal(7, dialog.Controls.OfType<MeasureAdjuster>().Count());
            }
        }

        [Fact]
        public void TheFlipToolMirrorsTheDoorLeftToRight()
        {
            using (MeasureFlipDialog dialog = new MeasureFlipDialog())
            {
                dialog.Show();
                // Pasted XML without door points is left alone; an empty box gets the parser's message.
                Reach.Field<TextBox>(dialog, "EncodedTextBox").Text = "<Item />";
                Reach.Click(dialog, "DoItButton");
                Assert.Equal("", Reach.Field<TextBox>(dialog, "ReEncodedTextBox").Text);
                Reach.Field<TextBox>(dialog, "EncodedTextBox").Text = "";
                Assert.NotNull(SpecifyHelpers.CloseMessageBox(() => Reach.Click(dialog, "DoItButton")));
                Reach.Field<TextBox>(dialog, "EncodedTextBox").Text = DoorXml;
                Reach.Click(dialog, "DoItButton");

                XmlDocument result = new XmlDocument();
                result.LoadXml(Reach.Field<TextBox>(dialog, "ReEncodedTextBox").Text);
                // The old last point becomes the origin, and the old origin the far right corner.
                Assert.Equal(0, Value(result, "DoorX1"), 6);
                Assert.Equal(30, Value(result, "DoorX7"), 6);
                Assert.Equal(-0.1, Value(result, "DoorX2"), 6);
                Assert.Equal(79.8, Value(result, "DoorY3"), 6);
                // The hinges move to the right jamb, the strike to the left one.
                Assert.Equal(29.8, Value(result, "HingeX1"), 6);
                Assert.Equal(74, Value(result, "HingeY1"), 6);
                Assert.Equal(-0.1, Value(result, "StrikeX1"), 6);
            }
        }

        [Fact]
        public void TheAboutBoxShowsTheProgramsTitleAndVersion()
        {
            using (AboutBox aboutBox = new AboutBox())
            {
                Assert.Equal("About IxleTec", aboutBox.Text);
                Assert.Equal("Version 1.0.0.0", Reach.Field<Label>(aboutBox, "VersionLabel").Text);
                Assert.Equal("IxleTec", Reach.Field<Label>(aboutBox, "ProductLabel").Text);
            }
        }
    }
}
