/*
 * Wraps an InsERT.SzansaSprzedazy COM object behind I_SalesChance. Id, scenario and stage read and
 * write straight through to that object. The object-field view is built on first access, and the
 * offer is assigned from inside the assembly. Dispose() releases the COM object through
 * Cl_ComObjectManager.
 */
using elmeTia.SystemInterfaces.ObjectField;
using elmeTia.SystemInterfaces.SalesChance;
using elmeTia.Utilities;
using System;

namespace elmeTia.Document.Wrapper.SalesChance
{
    class Cl_SferaSalesChance : I_SalesChance
    {
        private I_ObjectField vrcObjectField;

        public Cl_SferaSalesChance(InsERT.SzansaSprzedazy vrpSalesChance)
        {
            SalesChance = vrpSalesChance;
        }

        internal InsERT.SzansaSprzedazy SalesChance { get; private set; }

        public I_ObjectField SalesChanceField
        {
            get
            {
                // Built once over the same COM object and then reused, so every read returns the
                // same instance.
                if (vrcObjectField == null)
                {
                    vrcObjectField = new Cl_ObjectFields<InsERT.SzansaSprzedazy>(SalesChance);
                }

                return vrcObjectField;
            }
        }

        /// <summary>
        /// Identyfikator goes through Convert.ToInt32, so its value must fit in an int.
        /// </summary>
        public int Id { get { return Convert.ToInt32(SalesChance.Identyfikator); } }

        public I_Offer Offer { get; internal set; }

        public int ScenarioId
        {
            get
            {
                return SalesChance.Scenariusz;
            }
            set
            {
                SalesChance.Scenariusz = value;
            }
        }

        public int StageId
        {
            get
            {
                return SalesChance.Etap;
            }
            set
            {
                SalesChance.Etap = value;
            }
        }

        public void Dispose()
        {
            Dispose(true);

            // Once the COM object has been released explicitly, the finalizer no longer needs to
            // run Dispose(false).
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Reached from both Dispose() and the finalizer; from the finalizer the COM object is left
        /// to its own finalizer.
        /// </summary>
        public void Dispose(bool vrpDisposing)
        {
            if (!vrpDisposing)
                return;

            Cl_ComObjectManager.ReleaseObject(SalesChance);
        }

        ~Cl_SferaSalesChance()
        {
            Dispose(false);
        }
    }
}
