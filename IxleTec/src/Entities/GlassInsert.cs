/*
 * Holds a glass insert's id, name, price and whether it has a slide, as plain get-and-set
 * properties.
 */
namespace IxleTec.Entities
{
    public class GlassInsert
    {
        #region Private Members
        private long id;
        private string name;
        private decimal price;
        private bool hasSlide;
        #endregion
        
        #region Constructors
        /// <summary>
        /// Only name gets a value, the empty string; Price starts at zero and HasSlide at false.
        /// </summary>
        public GlassInsert()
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

        public decimal Price
        {
            get { return price; }
            set { price = value; }
        }

        public bool HasSlide
        {
            get { return hasSlide; }
            set { hasSlide = value; }
        }
        #endregion        
    }
}
