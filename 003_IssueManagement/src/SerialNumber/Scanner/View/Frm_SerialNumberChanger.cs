/*
 * Shows a dialog that reads a new serial number from a keyboard scanner field and hands it to the
 * caller through ScannedCode. The old number is shown in a label. The view model passed in is only
 * stored here so that CreatePresenter can give it to the presenter. A scan first calls OnSaving,
 * and Save runs only when that returns true. Save performs the base save step and then copies the
 * field text into ScannedCode.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using elmeTia.Controls;
using elmeTia.Controls.BaseForms.Interface;
using elmeTia.Controls.BaseForms.Presenter;
using elmeTia.Controls.BaseForms.Utilities.ErrorProvider;
using elmeTia.Controls.BaseForms.View;
using elmeTia.Controls.KeyboardScanner.Interface;
using elmeTia.Controls.KeyboardScanner.Utilities;
using elmeTia.Controls.KeyboardScanner.View;
using IssueManagement.SerialNumber.Scanner.Interface;
using IssueManagement.SerialNumber.Scanner.Presenter;
using IssueManagement.SerialNumber.Viewer.Utilities;

namespace IssueManagement.SerialNumber.Scanner.View
{
    public partial class Frm_SerialNumberChanger : Frm_BaseForm, I_SerialNumberChanger
    {
        private readonly Cl_SerialNumberLineViewModel vrcSerialNumberLineViewModel;

        public Frm_SerialNumberChanger(Cl_SerialNumberLineViewModel vrpSerialNumberLineViewModel)
        {
            vrcSerialNumberLineViewModel = vrpSerialNumberLineViewModel;
            
            InitializeComponent();
        }

        private void Frm_SerialNumberChanger_Load(object sender, EventArgs e)
        {
            // Gives the scanner field focus, so scanned keystrokes go into it without a click.
            frtxtBarcode.Select();
            // The scanner's prefix and suffix from the settings, as in the picking window; an empty suffix means Enter.
            frtxtBarcode.Prefix = Cl_Common.Parameters.Main.Prefix;
            // When the setting is null or empty, the control keeps its own suffix; only a
            // configured value replaces it.
            if (!string.IsNullOrEmpty(Cl_Common.Parameters.Main.Sufix)) frtxtBarcode.Suffix = Cl_Common.Parameters.Main.Sufix;
        }

        protected override ClP_BaseForm CreatePresenter()
        {
            return new ClP_SerialNumberChanger(this, vrcSerialNumberLineViewModel);
        }

        protected override I_BaseErrorProvider<Control> CreateValidation()
        {
            // The two lambdas are true in the cases their messages name: an unchanged number or a
            // number that is too long. Both use trimmed text, so an old number "AB12" and a scan
            // of " AB12 " count as identical. A 21-character number fails the length check and a
            // 20-character one passes.
            return new Cl_ErrorProvider()
                .AddValidation(frtxtBarcode, E_Validation.InstantOnSaving,
                               "Nie wybrano numeru seryjnego",
                               E_ErrorType.Error)
                .AddValidation(frtxtBarcode, () => OldSerialNumber.Trim() == frtxtBarcode.Text.Trim(),
                               "Wybrany i poprzedni numery seryjne są identyczne",
                               E_ErrorType.Error)
                .AddValidation(frtxtBarcode, () => frtxtBarcode.Text.Trim().Length > 20,
                               "Maksymalna długość numeru seryjnego to 20 znaków",
                               E_ErrorType.Error)
                ;
        }
        private void frtxtBarcode_CodeScanned(object sender, Cl_ScannerEventArgs e)
        {
            // If OnSaving returns false, Save is skipped and ScannedCode stays unset.
            if (OnSaving())
            {
                Save();
            }
        }
        protected override void Save()
        {
            base.Save();

            // ScannedCode receives the untrimmed text; the trimming in the validation rules
            // applies only to the checks.
            ScannedCode = frtxtBarcode.Text;
        }

        #region Properties

        public string OldSerialNumber
        {
            // Backed by the label, so it reads "???" until a value is assigned.
            get { return lblOldSerialNumber.Text; }
            set { lblOldSerialNumber.Text = value; }
        }

        private ClP_SerialNumberChanger Presenter
        {
            get { return (ClP_SerialNumberChanger) vrcPresenter; }
        }

        public string ScannedCode { get; set; }

        #endregion

    }
}
