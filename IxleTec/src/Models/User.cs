namespace IxleTec.Models
{
    /// <summary>
    /// User typed class
    /// </summary>
    public class User
    {
        #region Class Members

        long _id;
        long _storeID;
        /// <summary>
        /// Store and StoreID are set separately; assigning one does not update the other.
        /// </summary>
        Store _store;
        long _dealerID;

        #endregion

        #region Properties

        /// <summary>
        /// id value
        /// </summary>
        public long ID
        {
            get { return _id; }
            set { _id = value; }
        }


        /// <summary>
        /// storeID value
        /// </summary>
        public long StoreID
        {
            get { return _storeID; }
            set { _storeID = value; }
        }

        /// <summary>
        /// Pre-defined store that was matched internally.
        /// </summary>
        public Store Store
        {
            get { return _store; }
            set { _store = value; }
        }

        /// <summary>
        /// dealerID value
        /// </summary>
        public long DealerID
        {
            get { return _dealerID; }
            set { _dealerID = value; }
        }

        #endregion
    }
}
