/*
 * Holds one own-field entry: id, symbol and required flag are set only within the assembly, and
 * assigning Value sets ValueChanged, so callers can tell which fields received a value after
 * construction.
 */
using elmeTia.SystemInterfaces.Document;
using elmeTia.SystemInterfaces.OwnField;

namespace elmeTia.Document.Wrapper.OwnFields
{
    class Cl_SferaOwnField:I_OwnField
    {
        public Cl_SferaOwnField()
        {
            ValueChanged = false;
            // Value starts as a fresh placeholder object rather than null, so it is non-null
            // before the first assignment.
            vrcValue = new object();
        }

        public int Id { get; internal set; }
        public string Symbol { get; internal set; }
        public bool IsRequired { get; internal set; }

        internal bool ValueChanged { get; set; }

        private object vrcValue;

        public object Value
        {
            get
            {
                return vrcValue;
            }
            set
            {
                vrcValue = value;

                ValueChanged = true;
            }
        }
    }
}
