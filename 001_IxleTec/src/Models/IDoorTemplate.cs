namespace IxleTec.Models
{
    /// <summary>
    /// A drawing of the door that shows where to measure.
    /// </summary>
    public interface IDoorTemplate
    {
    }
}
