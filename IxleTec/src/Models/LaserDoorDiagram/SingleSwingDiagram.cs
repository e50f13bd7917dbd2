/*
 * Sets up the single-swing door diagram, filling the base list with its step images from the
 * project resources in display order.
 */
using IxleTec.Properties;

namespace IxleTec.Models.LaserDoorDiagram
{
    public class SingleSwingDiagram : AbstractDoorDiagram
    {
        public SingleSwingDiagram() : base()
        {            
            // Diagram1 appears at both index 0 and 1, so the first advance keeps the same picture;
            // ten entries mean indices 0 to 9 are valid for Draw.
            measurePoints.Add(global::IxleTec.Properties.Resources.SingleSwing_Diagram1);
            measurePoints.Add(global::IxleTec.Properties.Resources.SingleSwing_Diagram1);
            measurePoints.Add(global::IxleTec.Properties.Resources.SingleSwing_Diagram2);
            measurePoints.Add(global::IxleTec.Properties.Resources.SingleSwing_Diagram3);
            measurePoints.Add(global::IxleTec.Properties.Resources.SingleSwing_Diagram4);
            measurePoints.Add(global::IxleTec.Properties.Resources.SingleSwing_Diagram5);
            measurePoints.Add(global::IxleTec.Properties.Resources.SingleSwing_Diagram6);
            measurePoints.Add(global::IxleTec.Properties.Resources.SingleSwing_Diagram7);
            measurePoints.Add(global::IxleTec.Properties.Resources.SingleSwing_Diagram8);
            measurePoints.Add(global::IxleTec.Properties.Resources.SingleSwing_Diagram9);
        }                
    }
}
