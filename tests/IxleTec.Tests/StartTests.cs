/*
 * Checks that showing the main window leaves exactly one menu page in it and keeps the same
 * instance; Descendants is the control-tree walk the other test classes use to find pages.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IxleTec.Tests
{
    public class StartTests
    {
        /// <summary>
        /// All controls below a control, depth first.
        /// </summary>
        internal static Control[] Descendants(Control control)
        {
            // A control with no children yields an empty array, which ends the recursion.
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c))).ToArray();
        }

        [Fact]
        public void TheMainWindowOpensOnTheMenuPage()
        {
            MainPage mainPage = MainPage.GetInstance();
            mainPage.Show();
            Application.DoEvents();

            Assert.Same(mainPage, MainPage.GetInstance());
            Assert.Single(Descendants(mainPage).OfType<MenuPage>());
            mainPage.Hide();
        }
    }
}
