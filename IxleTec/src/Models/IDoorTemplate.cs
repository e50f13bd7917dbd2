using System.Collections;

namespace IxleTec.Models
{
    /// <summary>
    /// A drawing of the door that shows where to measure.
    /// </summary>
    public interface IDoorTemplate
    {
        /// <summary>
        /// The drawing's size in pixels; formulas read them as W and H.
        /// </summary>
        float Width { get; set; }

        float Height { get; set; }

        /// <summary>
        /// ImagePosition entries in measuring order.
        /// </summary>
        ArrayList DoorMeasurePositions { get; set; }

        ArrayList HingeMeasurePositions { get; set; }

        ArrayList LatchMeasurePositions { get; set; }

        /// <summary>
        /// The value of a formula of W and H.
        /// </summary>
        float ResolveFormula(string formula);
    }
}
