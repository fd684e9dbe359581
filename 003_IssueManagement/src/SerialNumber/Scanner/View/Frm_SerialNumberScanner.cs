/*
 * Collects a set number of scanned serial numbers for one product. Codes come from the keyboard
 * scanner's CodeScanned event or from the Accept button, and both go through ScanCode. ScanCode
 * trims each code and rejects empty or overlong codes. It then asks the injected duplication
 * checker and, unless repeats are allowed, also rejects codes already on the list. When the list
 * reaches the expected count, it fills SerialNumbers and sets DialogResult to OK, which closes the
 * form when it is shown modally.
 */
using elmeTia.Controls.BaseForms.View;
using elmeTia.Controls.KeyboardScanner.Utilities;
using IssueManagement.SerialNumber.Scanner.Presenter;
using IssueManagementAPI.Components.DocumentsUtilities.LinesLoader.Entity;
using IssueManagementAPI.Components.IssueManagement.SerialNumbersDuplicationChecker;
using IssueManagement.SerialNumber.Scanner.Utilities;
using IssueManagement.Utilities;
using IssueManagement.View;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace IssueManagement.SerialNumber.Scanner.View
{
    public partial class Frm_SerialNumberScanner : Frm_BaseForm
    {
        /// <summary>
        /// This is compared with the list count after each accepted code; with 3, the third
        /// accepted code finishes the scan.
        /// </summary>
        private readonly decimal vrcSerialNumbersCount;
        private readonly I_SerialNumberDuplicationChecker vrcSerialNumberDuplicationChecker;
        /// <summary>
        /// Stays null until the expected count is reached, so SerialNumbers is null if the form
        /// closes any other way.
        /// </summary>
        private IEnumerable<string> vrcSerialNumbers;

        public Frm_SerialNumberScanner(ClE_Product vrpProduct, decimal vrpSerialNumbersCount, I_SerialNumberDuplicationChecker vrpSerialNumberDuplicationChecker)
        {
            vrcSerialNumbersCount = vrpSerialNumbersCount;
            vrcSerialNumberDuplicationChecker = vrpSerialNumberDuplicationChecker;
            InitializeComponent();

            // Must follow InitializeComponent, which creates lblProduct.
            lblProduct.Text = vrpProduct.Name;
        }

        private void Frm_SerialNumberScanner_Load(object sender, EventArgs e)
        {
            frtxtBarcode.Select();
            // The scanner's prefix and suffix from the settings, as in the picking window; an empty suffix means Enter.
            frtxtBarcode.Prefix = Cl_Common.Parameters.Main.Prefix;
            if (!string.IsNullOrEmpty(Cl_Common.Parameters.Main.Sufix)) frtxtBarcode.Suffix = Cl_Common.Parameters.Main.Sufix;
            // Starts with an empty list, so the first scan has a list to search and extend.
            vruSerialNumberList.DataSource = new List<Cl_SerialNumberViewModel>();
        }

        protected override elmeTia.Controls.BaseForms.Presenter.ClP_BaseForm CreatePresenter()
        {
            return new ClP_SerialNumberScanner(this);
        }

        public IEnumerable<string> SerialNumbers
        {
            get { return vrcSerialNumbers; }
        }

        private void frtxtBarcode_CodeScanned(object sender, Cl_ScannerEventArgs e)
        {
            ScanCode(e.ScannedCode);
        }

        private void ScanCode(string vrpCode)
        {
            // A whitespace-only code is ignored with no message. The length limit counts trimmed
            // characters, so 20 pass and 21 bring the warning.
            if (!string.IsNullOrEmpty(vrpCode.Trim()))
                if (vrpCode.Trim().Count() <= 20)
                    try
                    {
                        // Only Cl_SerialNumberException is caught below, so a rejection here or by
                        // the local test shows a warning and leaves the list unchanged.
                        vrcSerialNumberDuplicationChecker.CheckSerialNumber(vrpCode.Trim());

                        if (!Cl_Common.Parameters.SerialNumbersParameters.RepeatSerialNumbers)
                            if (vruSerialNumberList.DataSource.Select(c => c.SerialNumber).Contains(vrpCode.Trim()))
                                throw new Cl_SerialNumberException(string.Format("Numer seryjny {0} istnieje już na liście zeskanowanych kodów.", vrpCode.Trim()));

                        // Union builds a new list that is assigned back. The view model does not
                        // override Equals, so every new row is kept.
                        vruSerialNumberList.DataSource = vruSerialNumberList
                            .DataSource
                            .Union(new[] { new Cl_SerialNumberViewModel(vrpCode.Trim()) })
                            .ToList();

                        if (vruSerialNumberList.DataSource.Count == vrcSerialNumbersCount)
                        {
                            vrcSerialNumbers = vruSerialNumberList.DataSource.Select(s => s.SerialNumber).ToList();
                            DialogResult = DialogResult.OK;
                        }
                    }
                    catch (Cl_SerialNumberException exception)
                    {
                        new Frm_MessageBox(exception.Message, MessageBoxIcon.Warning).ShowDialog();
                    }
                else
                    new Frm_MessageBox("Zeskanowany numer seryjny jest zbyt długi.", MessageBoxIcon.Warning).ShowDialog();
        }

        /// <summary>
        /// Manual entry goes through the same path as a scan. The box is then cleared whether or
        /// not the code was accepted.
        /// </summary>
        private void btnAccept_Click(object sender, EventArgs e)
        {
            ScanCode(frtxtBarcode.Text);

            frtxtBarcode.Text = string.Empty;
        }
    }
}
