namespace IxleTec.Persistence
{
    /// <summary>
    /// Helpers for values sent through ODBC.
    /// </summary>
    internal static class OdbcHelper
    {
        /// <summary>
        /// An id of 0 means "none" and is sent as NULL.
        /// </summary>
        public static long? NullifyIdIfNeeded(long id)
        {
            if (id != 0)
            {
                return id;
            }
            return null;
        }
    }
}
