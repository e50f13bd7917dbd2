namespace IxleTec.Validation
{
    /// <summary>
    /// What happens after a validation result has been shown to the measurer.
    /// </summary>
    public enum ValidationActionChoice
    {
        Continue,
        Remeasure,
        Failure
    }
}
