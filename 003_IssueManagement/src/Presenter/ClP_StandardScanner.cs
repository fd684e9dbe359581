using IssueManagement.DAL.UnitOfWork;
using IssueManagement.Interface;
using IssueManagementAPI.Components.DocumentsUtilities.Entity;
using IssueManagementAPI.Components.DocumentsUtilities.LinesLoader.Entity;

namespace IssueManagement.Presenter
{
    /// <summary>
    /// Kompletacja w standardowym oknie skanera: obok pozycji pokazuje historię skanowań (najnowsze
    /// na górze) z numerami seryjnymi.
    /// </summary>
    public class ClP_StandardScanner : ClP_BaseScanner
    {
        public ClP_StandardScanner(I_StandardScanner vrpView, ClE_Document vrpDocument, I_IssueManagementUnitOfWork vrpUnitOfWork)
            : base(vrpView, vrpDocument, vrpUnitOfWork)
        {
            vrpView.HistoryDataSource = vrcHistory;
        }

        protected override void RefreshView(ClE_Product vrpActualProduct)
        {
            ((I_StandardScanner)vrcView).HistoryDataSource = vrcHistory;
            base.RefreshView(vrpActualProduct);
        }
    }
}
