/*
 * Sets up the double-swing door diagram with its sequence of step images, loaded from the project
 * resources in the order they are shown.
 */
namespace IxleTec.Models.LaserDoorDiagram
{
    public class DoubleSwingDiagram : AbstractDoorDiagram
    {
        public DoubleSwingDiagram()
            : base()
        {
            // Diagram1 is added twice, so indices 0 and 1 draw the same image; the list holds ten
            // entries, valid indices 0 to 9, allowing nine advances.
            measurePoints.Add(global::IxleTec.Properties.Resources.DoubleSwing_Diagram1);
            measurePoints.Add(global::IxleTec.Properties.Resources.DoubleSwing_Diagram1);
            measurePoints.Add(global::IxleTec.Properties.Resources.DoubleSwing_Diagram2);
            measurePoints.Add(global::IxleTec.Properties.Resources.DoubleSwing_Diagram3);
            measurePoints.Add(global::IxleTec.Properties.Resources.DoubleSwing_Diagram4);
            measurePoints.Add(global::IxleTec.Properties.Resources.DoubleSwing_Diagram5);
            measurePoints.Add(global::IxleTec.Properties.Resources.DoubleSwing_Diagram6);
            measurePoints.Add(global::IxleTec.Properties.Resources.DoubleSwing_Diagram7);
            measurePoints.Add(global::IxleTec.Properties.Resources.DoubleSwing_Diagram8);
            measurePoints.Add(global::IxleTec.Properties.Resources.DoubleSwing_Diagram9);
        }
    }    
}
