/*
 * Presenter for the serial-number change form. At construction it keeps the line view model and
 * copies that line's current serial number into the view's OldSerialNumber. The view therefore
 * shows the value being replaced. Common services come from Cl_Common.Common.
 */
using elmeTia.Utilities;
using IssueManagement.Utilities;
using IssueManagement.SerialNumber.Scanner.Interface;
using elmeTia.Controls.BaseForms.Presenter;
using IssueManagement.SerialNumber.Viewer.Utilities;

namespace IssueManagement.SerialNumber.Scanner.Presenter
{
    public class ClP_SerialNumberChanger : ClP_BaseForm
    {
        private readonly Cl_SerialNumberLineViewModel vrcSerialNumberLineViewModel;

        public ClP_SerialNumberChanger(I_SerialNumberChanger vrpView, Cl_SerialNumberLineViewModel vrpSerialNumberLineViewModel) : base(vrpView)
        {
            vrcView = vrpView;
            vrcSerialNumberLineViewModel = vrpSerialNumberLineViewModel;
            View.OldSerialNumber = vrcSerialNumberLineViewModel.SerialNumber;
        }
        protected override I_Common GetCommon()
        {
            return Cl_Common.Common;
        }

        /// <summary>
        /// The cast always succeeds, because the constructor only accepts an I_SerialNumberChanger
        /// view.
        /// </summary>
        private I_SerialNumberChanger View => (I_SerialNumberChanger)vrcView;
    }
    }
