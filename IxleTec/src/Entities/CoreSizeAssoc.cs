/*
 * Links a core to a height-thickness entry by their ids and has an Id of its own; there is no
 * constructor, so all three ids start at zero.
 */
namespace IxleTec.Entities
{
    public class CoreSizeAssoc
    {
        #region Private Members
        private long id;
        private long coreId;
        private long heightThicknessId;
        #endregion        

        #region Public Properties
        public long Id
        {
            get { return id; }
            set { id = value; }
        }

        public long CoreId
        {
            get { return coreId; }
            set { coreId = value; }
        }

        public long HeightThicknessId
        {
            get { return heightThicknessId; }
            set { heightThicknessId = value; }
        }
        #endregion        
    }
}
