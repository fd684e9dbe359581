/*
 * Holds one product line of a warranty card: product identifiers, quantity and description copied
 * from a source document line, plus the serial numbers recorded for that line.
 */
using System;
using System.Collections.Generic;

namespace inWarrantyCard.DAL
{
    public class ClE_Line
    {
        #region Constructors

        public ClE_Line()
        {
            // Starts with an empty set so callers such as the mapper can add serial numbers
            // without a null check.
            SerialNumberList = new HashSet<ClE_SerialNumber>();
        }

        #endregion

        #region Public Properties

        public int Id { get; set; }
        public int WarrantyId { get; set; }
        public int SystemProductId { get; set; }
        public int SystemDocumentLineId { get; set; }
        public decimal Quantity { get; set; }
        public string Manufacturer { get; set; }
        public string EAN { get; set; }
        public string Symbol { get; set; }
        public string Name { get; set; }
        public DateTime? DueDate { get; set; }
        public int Order { get; set; }

        #endregion

        #region Public Navigation Properties

        public virtual ICollection<ClE_SerialNumber> SerialNumberList { get; set; }
        public virtual ClE_Warranty Warranty { get; set; }

        #endregion

    }
}
