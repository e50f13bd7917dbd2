/*
 * Holds a campaign category's id, name and child flag, and checks that the category has a positive
 * id and a non-empty name before it is used.
 */
namespace IxleTec.Entities
{
    public class CampaignCategory
    {
        #region Private Members
        private long id;
        private string name;
        private bool hasChildren;
        #endregion    

        #region Constructors
        public CampaignCategory()
        {

            // Name starts empty so IsNameValid can read Length on a new instance; Name must stay
            // non-null for that check to run.
            name = "";

        }
        #endregion

        #region Public Properties
        public long Id
        {
            get { return id; }
            set { id = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public bool HasChildren
        {
            get { return hasChildren; }
            set { hasChildren = value; }
        }
        #endregion

        #region Operations

        /// <summary>
        /// Runs both checks without stopping early and returns true only when Id is above zero and
        /// Name has at least one character, so a new instance with Id 0 is invalid.
        /// </summary>
        public bool IsValid() {
            
            bool retVal = true;

            if ( ! IsIdValid() ) {
                retVal = false;
            }

            if ( ! IsNameValid() ) {
                retVal = false;
            }

            return retVal;
        }

        

        #endregion

        #region Private Functions
        private bool IsNameValid() {
        
            if ( name.Length == 0 ) { 
                return false; 
            }

            return true;
        }

        private bool IsIdValid() {

            if ( id <= 0 ) {
                return false;
            }

            return true;
        }
        #endregion
    }
}
