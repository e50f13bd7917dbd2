/*
 * Builds a single-swing page by creating its controller from the same door and job, then passing
 * all three to the page.
 */
namespace IxleTec.UserControls
{
    class SpecifySingleSwingPageFactory
    {
        public static SpecifySingleSwingPage Create(Models.Job job, Models.Door door)
        {
            SpecifySingleSwingPageController controller = new SpecifySingleSwingPageController(door, job);
            return new SpecifySingleSwingPage(job, door, controller);
        }
    }
}
