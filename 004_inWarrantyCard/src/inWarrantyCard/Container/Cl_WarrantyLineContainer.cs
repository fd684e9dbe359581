/*
 * Describes one product line of a warranty document and collects the serial numbers issued for it.
 * A serial number can only be added through AddSerialNumber, which wraps each string in a
 * Cl_SerialNumberContainer together with its position in the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace inWarrantyCard.Container {

    public class Cl_WarrantyLineContainer {
        private readonly List<Cl_SerialNumberContainer> vrcSerialNumberList;

        public Cl_WarrantyLineContainer() {
            vrcSerialNumberList = new List<Cl_SerialNumberContainer>();
        }

        public Cl_WarrantyLineContainer(
            int vrpSysProductId, int vrpSysDocumentLineId, decimal vrpQuantity, string vrpManufacturer,
            string vrpEAN, string vrpSymbol, string vrpName, DateTime? vrpDueDate, int vrpOrder
        ) {
            SystemProductId = vrpSysProductId;
            SystemDocumentLineId = vrpSysDocumentLineId;
            Quantity = vrpQuantity;
            EAN = vrpEAN;
            Manufacturer = vrpManufacturer;
            Symbol = vrpSymbol;
            Name = vrpName;
            DueDate = vrpDueDate;
            Order = vrpOrder;
            vrcSerialNumberList = new List<Cl_SerialNumberContainer>();
        }

        public void AddSerialNumber(string vrpSerialNumber) {
            // The position is the count before adding plus one, so the first serial gets 1 and the
            // third gets 3. No class member removes entries, so the positions stay gapless.
            // Duplicate strings are not checked and each gets its own position.
            vrcSerialNumberList.Add(new Cl_SerialNumberContainer(vrpSerialNumber, vrcSerialNumberList.Count() + 1));
        }

        public int SystemProductId { get; set; }
        public int SystemDocumentLineId { get; set; }
        public decimal Quantity { get; set; }
        public string Manufacturer { get; set; }
        public string EAN { get; set; }
        public string Symbol { get; set; }
        public string Name { get; set; }
        public DateTime? DueDate { get; set; }
        public int Order { get; set; }
        public IEnumerable<Cl_SerialNumberContainer> SerialNumberList { get { return vrcSerialNumberList; } }
    }
}
