/*
 * Carries one core record's fields (ids, name, description, code, two prices and a sort position)
 * with no behaviour beyond get and set.
 */
namespace IxleTec.Entities
{
    public class Core
    {
        #region Private Members
        private long id;
        private long millingCenterId;
        private string name;
        private string description;
        private string code;
        private decimal price;
        /// <summary>
        /// Stored beside price with no rule in this class about which one applies; the constructor
        /// also uses zero here, so a zero override looks the same as one never set.
        /// </summary>
        private decimal priceOverride;
        private int sort;
        #endregion
        
        #region Constructors
        /// <summary>
        /// Sets every field so strings start empty rather than null and numbers start at zero; a
        /// fresh Core therefore has Id 0 and MillingCenterId 0.
        /// </summary>
        public Core()
        {
            id = 0;
            millingCenterId = 0;
            name = "";
            description = "";
            code = "";
            price = 0;
            priceOverride = 0;
            sort = 0;
        }
        #endregion

        #region Public Properties
        public long Id
        {
            get { return id; }
            set { id = value; }
        }

        public long MillingCenterId
        {
            get { return millingCenterId; }
            set { millingCenterId = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        public decimal Price
        {
            get { return price; }
            set { price = value; }
        }

        public decimal PriceOverride
        {
            get { return priceOverride; }
            set { priceOverride = value; }
        }

        public int Sort
        {
            get { return sort; }
            set { sort = value; }
        }
        #endregion        
    }
}
