/*
 * Pairs a family id with a paint id, one pair per instance, with no key of its own; both ids
 * default to zero until set.
 */
namespace IxleTec.Entities
{
    public class FamilyPaintAssoc
    {
        #region Private Members
        private long familyId;
        private long paintId;
        #endregion        

        #region Public Properties
        public long FamilyId
        {
            get { return familyId; }
            set { familyId = value; }
        }

        public long PaintId
        {
            get { return paintId; }
            set { paintId = value; }
        }
        #endregion        
    }
}
