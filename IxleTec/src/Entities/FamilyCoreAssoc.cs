/*
 * Pairs a family id with a core id, one pair per instance, with no key of its own; both ids
 * default to zero.
 */
namespace IxleTec.Entities
{
    public class FamilyCoreAssoc
    {
        #region Private Members
        private long familyId;
        private long coreId;
        #endregion       

        #region Public Properties
        public long FamilyId
        {
            get { return familyId; }
            set { familyId = value; }
        }

        public long CoreId
        {
            get { return coreId; }
            set { coreId = value; }
        }
        #endregion        
    }
}
