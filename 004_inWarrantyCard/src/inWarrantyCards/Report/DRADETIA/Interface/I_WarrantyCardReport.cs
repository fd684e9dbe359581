/*
 * Declares four write-only string properties that a warranty card report implements.
 */
namespace inWarrantyCards.Report.DRADETIA.Interface {

    public interface I_WarrantyCardReport {
        string Company { set; }
        string Model { set; }
        string SerialNumber { set; }
        string SalesDate { set; }
    }
}
