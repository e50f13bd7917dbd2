using System.Reflection;
using System.Windows.Forms;

namespace IxleTec.Tests
{
    /// <summary>
    /// Reaches the private controls of a form or page, as a user would click and type into them.
    /// </summary>
    internal static class Reach
    {
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static void Click(object owner, string buttonName)
        {
            Field<Button>(owner, buttonName).PerformClick();
        }
    }
}
