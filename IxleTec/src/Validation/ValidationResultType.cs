namespace IxleTec.Validation
{
    /// <summary>
    /// The outcome of a measure validation. Valid is the same value as Success: a new result is
    /// Success and some validators test for Valid.
    /// </summary>
    public enum ValidationResultType
    {
        Success = 0,
        Valid = Success,
        Warning,
        Override,
        Error
    }
}
