/*
 * One serial number under a warranty line; WarrantyLineId and WarrantyLine tie it to its ClE_Line,
 * and Order keeps its position.
 */
namespace inWarrantyCard.DAL
{
    public class ClE_SerialNumber
    {
        #region Public Properties

        public int Id { get; set; }
        public int WarrantyLineId { get; set; }
        public string SerialNumber { get; set; }
        public int Order { get; set; }

        #endregion

        #region Public Navigation Properties

        public virtual ClE_Line WarrantyLine { get; set; }

        #endregion

    }
}
