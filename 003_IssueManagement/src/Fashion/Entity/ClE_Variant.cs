/*
 * Plain data holder for a variant. It has the same fields as ClE_Model plus ModelId, but no
 * constructor, so Symbol and Name start as null.
 */
using elmeTia.Utilities;

namespace IssueManagement.Fashion.Entity
{
    public class ClE_Variant
    {
        public int Id { get; set; }
        public string Symbol { get; set; }
        public string Name { get; set; }
        public int ObjectId { get; set; }
        public E_ObjectType ObjectType { get; set; }
        public int ModelId { get; set; }
        public int ValueId1 { get; set; }
        public int ValueId2 { get; set; }
        public int ValueId3 { get; set; }
        public int ValueId4 { get; set; }
        public int ValueId5 { get; set; }
    }
}
