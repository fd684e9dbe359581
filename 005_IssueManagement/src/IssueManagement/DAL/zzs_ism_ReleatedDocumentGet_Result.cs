/*
 * Two-field row shape: id and document number of a related document.
 */
namespace IssueManagement.DAL
{
    public class zzs_ism_ReleatedDocumentGet_Result
    {
        public int Id { get; set; }
        public string DocumentNumber { get; set; }
    }
}
