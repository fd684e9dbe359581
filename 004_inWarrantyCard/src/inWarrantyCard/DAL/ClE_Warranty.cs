/*
 * Root of a warranty card: it ties the card to a source document and customer, carries insert and
 * update audit fields through the I_UserInsert and I_UserUpdate interfaces, and owns its product
 * lines and print records. The mapper builds one with Active set to true and the inserting user
 * filled in, and the saver stores the whole graph in one call.
 */
using System;
using System.Collections.Generic;
using elmeTia.Utilities.DataAccess.Interface;

namespace inWarrantyCard.DAL
{
    public class ClE_Warranty : I_UserInsert, I_UserUpdate
    {
        #region Constructors

        public ClE_Warranty()
        {
            // Empty collections let the mapper add lines without a null check.
            WarrantyLineList = new HashSet<ClE_Line>();
            PrintList = new HashSet<ClE_WarrantyPrint>();
        }

        #endregion

        #region Public Properties

        public int Id { get; set; }
        public int SystemDocumentId { get; set; }
        public string SystemDocumentNumber { get; set; }
        public int? CustomerId { get; set; }
        public int? Number { get; set; }
        public string NumberFull { get; set; }
        public DateTime IssueDate { get; set; }
        public bool Active { get; set; }

        #endregion


        #region Public Insert Properties

        public int UserIdInsert { get; set; }

        public string UserNameInsert { get; set; }

        public DateTime DateInsert { get; set; }

        #endregion


        #region Public Update Properties

        public int? UserIdUpdate { get; set; }

        public string UserNameUpdate { get; set; }

        public DateTime? DateUpdate { get; set; }

        #endregion


        #region Public Navigation Properties

        public virtual ICollection<ClE_Line> WarrantyLineList { get; set; }
        public virtual ICollection<ClE_WarrantyPrint> PrintList { get; set; }

        #endregion

    }
}
