using System;
using System.Collections;
using System.Windows.Forms;

namespace IxleTec.ControlHelpers
{
    /// <summary>
    /// Fills combo boxes from the plain lists the models hand out.
    /// </summary>
    public static class ComboBoxHelper
    {
        /// <summary>
        /// Replaces the box's items with the list's, in the list's order, so a box can be filled
        /// again without doubling its items.
        /// </summary>
        public static void PopulateFromArrayList(ComboBox comboBox, ArrayList values)
        {
            comboBox.Items.Clear();
            comboBox.Items.AddRange(values.ToArray());
        }
    }
}
