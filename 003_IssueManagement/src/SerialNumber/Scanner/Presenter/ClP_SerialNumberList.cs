/*
 * List presenter over Cl_SerialNumberViewModel items, built on ClP_BaseListGeneric. Loading the
 * data source gives the view a fresh empty list, so rows shown before a reload are dropped.
 */
using IssueManagement.SerialNumber.Scanner.Utilities;
using elmeTia.Controls.BaseForms.Interface;
using elmeTia.Controls.BaseForms.Presenter;

namespace IssueManagement.SerialNumber.Scanner.Presenter
{

    public class ClP_SerialNumberList : ClP_BaseListGeneric<Cl_SerialNumberViewModel>
    {
        #region Constructors

        public ClP_SerialNumberList(I_BaseList<Cl_SerialNumberViewModel> vrpView) : base(vrpView) {}

        #endregion Constructors

        #region Methods

        public override bool Add()
        {
            throw new System.NotImplementedException();
        }

        protected override void LoadDataSource()
        {
            // A new list is made on every load, so items are never carried over from an earlier
            // load.
            vrcView.DataSource = new System.Collections.Generic.List<Cl_SerialNumberViewModel>();
        }

        public override bool Edit(Cl_SerialNumberViewModel vrpChoosedObject)
        {
            throw new System.NotImplementedException();
        }

        public override bool Remove(Cl_SerialNumberViewModel vrpChoosedObject)
        {
            throw new System.NotImplementedException();
        }
        
        #endregion Methods
    }
}
