namespace IxleTec.Models.LeicaDisto.Csv
{
    /// <summary>
    /// Reads one layout of the Disto's CSV export into a measure.
    /// </summary>
    public interface ILeicaCsvParser
    {
        LeicaCsvMeasure CreateMeasure();
    }
}
