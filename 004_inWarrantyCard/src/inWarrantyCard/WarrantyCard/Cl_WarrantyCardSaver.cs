/*
 * Stores a newly mapped warranty card graph in one step: the manager adds the card to the context
 * and saves it inside a TransactionScope.
 */
using System.Transactions;
using elmeTia.Utilities.User.Interface;
using inWarrantyCard.DAL;
using inWarrantyCard.DAL.Business;

namespace inWarrantyCard.WarrantyCard
{
    public class Cl_WarrantyCardSaver
    {
        #region Members

        private readonly string vrcConnectionString;

        private readonly I_User vrcUser;

        #endregion


        #region Constructors

        public Cl_WarrantyCardSaver(string vrpConnectionString, I_User vrpUser)
        {
            vrcConnectionString = vrpConnectionString;
            vrcUser = vrpUser;
        }

        #endregion


        #region Public Methods

        public void SaveWarranty(ClE_Warranty vrlNewWarranty)
        {
            using (var vrlMainContext = new Cl_WarrantyCardMainContext(vrcConnectionString, vrcUser))
            {
                // Complete is called only after Save returns; if adding or saving throws, the
                // scope is disposed without it and the transaction does not commit.
                using (var vrlTransactionContext = new TransactionScope())
                {
                    using (var vrlWarrantyManager = new ClM_WarrantyCard(vrlMainContext))
                    {
                        vrlWarrantyManager.AddWarrantyToContext(vrlNewWarranty);
                        vrlWarrantyManager.Save();
                    }

                    vrlTransactionContext.Complete();
                }
            }
        }

        #endregion
    }
}
