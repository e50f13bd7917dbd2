namespace IxleTec.Persistence
{
    /// <summary>
    /// Categories of config_option rows (config_option.coo_type_id).
    /// </summary>
    public enum PersistenceTypes
    {
    }
}
