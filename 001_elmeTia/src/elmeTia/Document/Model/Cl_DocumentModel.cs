/*
 * Lightweight document row for lists: id, full number, client text.
 */
namespace elmeTia.Document.Model
{
    public class Cl_DocumentModel
    {
        public int Id { get; set; }
        public string FullNumber { get; set; }
        public string Client { get; set; }
    }
}
