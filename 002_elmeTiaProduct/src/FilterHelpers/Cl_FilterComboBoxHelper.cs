using System;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using elmeTia.Product.Entity;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace elmeTia.Product.FilterHelpers
{
    /// <summary>
    /// Keeps a checked combo consistent: an empty selection becomes null, and checking 0 together
    /// with other values collapses the selection back to 0 alone.
    /// </summary>
    public class Cl_FilterComboBoxHelper
    {
        private readonly CheckedComboBoxEdit vrcComboBox;

        /// <summary>
        /// Inicjalizuje nową instancję obiektu
        /// </summary>
        /// <param name="vrpComboBox">Parametr kontrolka CheckedComboBoxEdit</param>
        public Cl_FilterComboBoxHelper(object vrpComboBox)
        {
            // Any other control type gives null and no handler is attached, so the helper then
            // does nothing.
            this.vrcComboBox = vrpComboBox as CheckedComboBoxEdit;

            if (this.vrcComboBox != null)
            {
                // The handler is never detached, so the combo holds a reference to this helper for
                // as long as the combo lives.
                this.vrcComboBox.EditValueChanged += this.vrpComboBox_EditValueChanged;
            }
        }
		
        /// <summary>
        /// Obsługa zdarzenia EditValueChange
        /// </summary>
        /// <param name="sender">Parametr obiekt wywołujący zdarzenie</param>
        /// <param name="e">Parametr argument zdarzenia</param>
        private void vrpComboBox_EditValueChanged(object sender, EventArgs e)
        {
            // Null is set first, so an empty selection is stored as null before the default check
            // runs.
            Cl_FilterComboBoxHelper.SetNullValue(this.vrcComboBox);
            Cl_FilterComboBoxHelper.SetDefaultValue(this.vrcComboBox);
        }

        /// <summary>
        /// Metoda ustawia wartość na NULL, gdy EditValue jest pustym
        /// </summary>
        /// <param name="vrpControl">Kontrolka CheckedComboBoxEdit</param>
        private static void SetNullValue(CheckedComboBoxEdit vrpControl)
        {
            if (vrpControl != null
                && vrpControl.EditValue != null
                && vrpControl.EditValue.ToString() == string.Empty)
            {
                // Assigning EditValue raises EditValueChanged again; the next pass sees null and
                // stops.
                vrpControl.EditValue = null;
            }
        }

        /// <summary>
        /// Metoda ustawia wartości domyślne (np. "Wszystkie")
        /// </summary>
        /// <param name="vrpControl">Kontrolka CheckedComboBoxEdit</param>
        private static void SetDefaultValue(CheckedComboBoxEdit vrpControl)
        {
            // Value 0 is taken as the "all" item; when it is checked together with anything else
            // only 0 stays. Example: {0, 4} becomes 0.
            if (vrpControl.Properties.Items.GetCheckedValues().Contains(0)
                && vrpControl.Properties.Items.GetCheckedValues().Count > 1)
            {
                // This assignment re-enters the handler, which then finds a single checked value
                // and does not change it again.
                vrpControl.EditValue = 0;
                vrpControl.RefreshEditValue();
            }
        }
    }
}
