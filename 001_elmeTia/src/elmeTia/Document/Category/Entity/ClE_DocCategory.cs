/*
 * Document category record with id, name, sub-name and numeric type.
 */
namespace elmeTia.Document.Category.Entity
{
    public class ClE_DocCategory
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string SubName { get; set; }
        public int Type { get; set; }
    }
}
