/*
 * Describes a product family by id and name, with flags for glass and exterior use and an integer
 * sort position; it stores values and does no checking.
 */
namespace IxleTec.Entities
{
    public class Family
    {
        #region Private Members
        private long id;
        private string name;
        private bool isGlass;
        private bool isExterior;
        private int sortOrder;
        #endregion
        
        #region Constructors
        /// <summary>
        /// Only name is set; Id and SortOrder start at zero and both flags start at false.
        /// </summary>
        public Family()
        {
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

        public bool IsGlass
        {
            get { return isGlass; }
            set { isGlass = value; }
        }

        public bool IsExterior
        {
            get { return isExterior; }
            set { isExterior = value; }
        }

        public int SortOrder
        {
            get { return sortOrder; }
            set { sortOrder = value; }
        }
        #endregion
    }
}
