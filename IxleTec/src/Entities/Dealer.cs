/*
 * Holds a dealer's id, name and terms text as plain properties.
 */
namespace IxleTec.Entities
{
    public class Dealer
    {
        #region Private Members
        private long id;
        private string terms;
        private string name;
        #endregion        
        
        #region Constructors
        /// <summary>
        /// Only the strings are set, to empty, so Terms and Name are not null on a new Dealer while
        /// Id stays at its default zero.
        /// </summary>
        public Dealer()
        {
            terms = "";
            name = "";
        }
        #endregion

        #region Public Properties
        public long Id
        {
            get { return id; }
            set { id = value; }
        }

        public string Terms
        {
            get { return terms; }
            set { terms = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        #endregion
    }
}
