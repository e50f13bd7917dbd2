namespace IxleTec.Persistence
{
    /// <summary>
    /// Values of date.dat_dtt_id in the central database.
    /// </summary>
    public enum DateTypeEnum
    {
        JobCreated = 1,
        QuoteUploaded = 3,
        MeasureUploaded = 5,
        QuoteFollowUp30 = 18,
        QuoteFollowUp60 = 19,
        QuoteFollowUp90 = 20
    }
}
