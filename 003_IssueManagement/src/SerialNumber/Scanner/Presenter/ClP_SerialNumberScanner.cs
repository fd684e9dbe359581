/*
 * Presenter for the serial-number scanner form. Besides the base form behaviour, it only supplies
 * Cl_Common.Common as its common services.
 */
using elmeTia.Utilities;
using elmeTia.Controls.BaseForms.Interface;
using elmeTia.Controls.BaseForms.Presenter;
using IssueManagement.Utilities;

namespace IssueManagement.SerialNumber.Scanner.Presenter
{
    public class ClP_SerialNumberScanner : ClP_BaseForm
    {
        #region Constructors

        public ClP_SerialNumberScanner(I_BaseForm vrpView) : base(vrpView) { }

        protected override I_Common GetCommon()
        {
            return Cl_Common.Common;
        }
        #endregion Constructors

    }
}
