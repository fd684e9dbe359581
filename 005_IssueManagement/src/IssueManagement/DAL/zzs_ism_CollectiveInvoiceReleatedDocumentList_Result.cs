/*
 * Row shape for a related-document list result: numeric id plus full document number.
 */
namespace IssueManagement.DAL
{
    public class zzs_ism_CollectiveInvoiceReleatedDocumentList_Result
    {
        public int Id { get; set; }

        public string FullNumber { get; set; }
    }
}
