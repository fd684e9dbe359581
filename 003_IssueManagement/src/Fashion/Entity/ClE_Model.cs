/*
 * Plain data holder for one model row. The constructor resets its fields to zero or an empty
 * string, so a new instance never has a null Symbol or Name.
 */
using elmeTia.Utilities;
using System;

namespace IssueManagement.Fashion.Entity
{
    public class ClE_Model
    {
        public ClE_Model()
        {
            SetDefault();
        }

        /// <summary>
        /// ObjectType is not reset here and keeps its enum type's default value.
        /// </summary>
        private void SetDefault()
        {
            Id = 0;
            Symbol = String.Empty;
            Name = String.Empty;
            ObjectId = 0;
            ValueId1 = 0;
            ValueId2 = 0;
            ValueId3 = 0;
            ValueId4 = 0;
            ValueId5 = 0;
        }

        public int Id { get; set; }
        public string Symbol { get; set; }
        public string Name { get; set; }
        public int ObjectId { get; set; }
        public E_ObjectType ObjectType { get; set; }
        public int ValueId1 { get; set; }
        public int ValueId2 { get; set; }
        public int ValueId3 { get; set; }
        public int ValueId4 { get; set; }
        public int ValueId5 { get; set; }
    }
}
