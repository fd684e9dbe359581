/*
 * Holds one warranty document: its system document id and number, an optional customer id, an
 * issue date and the warranty lines added to it. Both constructors create the empty line list, so
 * AddWarrantyLine works at once. Lines are kept in the order they are added and are exposed only
 * as a read-only sequence.
 */
using System;
using System.Collections.Generic;

namespace inWarrantyCard.Container {

    public class Cl_WarrantyContainer {
        private readonly List<Cl_WarrantyLineContainer> vrcWarrantyLineContainerList;

        public Cl_WarrantyContainer() {
            IssueDate = DateTime.Now;
            vrcWarrantyLineContainerList = new List<Cl_WarrantyLineContainer>();
        }

        public Cl_WarrantyContainer(int vrpSysDocId, string vrpSysDocNumber, int? vrpCustomerId, DateTime? vrpIssueDate) {
            SystemDocumentId = vrpSysDocId;
            SystemDocumentNumber = vrpSysDocNumber;
            SystemCustomerId = vrpCustomerId;

            // A missing issue date falls back to the current local time, as in the parameterless
            // constructor.
            if (!vrpIssueDate.HasValue) {
                IssueDate = DateTime.Now;
            } else {
                IssueDate = vrpIssueDate.Value;
            }

            vrcWarrantyLineContainerList = new List<Cl_WarrantyLineContainer>();
        }

        public void AddWarrantyLine(Cl_WarrantyLineContainer vrpWarrantyLineContainer) {
            vrcWarrantyLineContainerList.Add(vrpWarrantyLineContainer);
        }

        public int SystemDocumentId { get; set; }
        public string SystemDocumentNumber { get; set; }
        public int? SystemCustomerId { get; set; }
        public DateTime IssueDate { get; set; }
        public IEnumerable<Cl_WarrantyLineContainer> WarrantyLineContainerList { get { return vrcWarrantyLineContainerList; } }
    }
}
