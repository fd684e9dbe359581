/*
 * One print of a whole warranty card, linked by WarrantyId; the printer adds one per printed card,
 * and the controller adds one once every serial number on the card has been printed.
 */
using System;
using elmeTia.Utilities.DataAccess.Interface;

namespace inWarrantyCard.DAL
{
    public class ClE_WarrantyPrint : I_UserInsert
    {
        #region Public Properties

        public int Id { get; set; }
        public int WarrantyId { get; set; }

        #endregion


        #region Public Insert Properties

        public int UserIdInsert { get; set; }

        public string UserNameInsert { get; set; }

        public DateTime DateInsert { get; set; }

        #endregion


        #region Public Navigation Properties

        public virtual ClE_Warranty Warranty { get; set; }

        #endregion
    }
}
