namespace IxleTec.Models
{
    /// <summary>
    /// The kind of position a door template asks to be measured next.
    /// </summary>
    public enum MeasureType
    {
        Door,
        Hinge,
        Latch,
        None
    }
}
