using System.Reflection;
using System.Windows.Forms;

namespace IxleTec.Tests
{
    /// <summary>
    /// Reaches the private controls of a form or page, as a user would click and type into them.
    /// </summary>
    internal static class Reach
    {
        /// <summary>
        /// The field of the owner's class or of the class it is built on.
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            for (System.Type type = owner.GetType(); ; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
        }

        public static void Click(object owner, string buttonName)
        {
            Field<Button>(owner, buttonName).PerformClick();
        }
    }
}
