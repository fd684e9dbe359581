using System;
using System.Collections.Generic;
using System.Linq;
using IssueManagementAPI.Constants;

namespace IssueManagement.Administration.View
{
    /// <summary>
    /// Zdarzenia opcji okna ustawień: każda opcja odblokowuje kontrolki, które od niej zależą.
    /// </summary>
    public partial class Frm_Administration
    {
        private void frbitHandleSerialNumbers_CheckedChanged(object sender, EventArgs e)
        {
            BlockControl(frintSerialNumberExtendedField, !frbitHandleSerialNumbers.Checked);
            BlockControl(frbitRepeatSerialNumbers, !frbitHandleSerialNumbers.Checked);
        }

        private void frbitNextProductFashion_CheckedChanged(object sender, EventArgs e)
        {
            // Typ zdjęcia ma sens tylko przy zdjęciach z Fashion; bez nich nie zostaje zapisany.
            BlockControl(frintImageType, !frbitNextProductFashion.Checked);
            if (!frbitNextProductFashion.Checked)
            {
                frintImageType.EditValue = null;
            }
        }

        private void frbitPrintAfterCompletionStarted_CheckedChanged(object sender, EventArgs e)
        {
            BlockControl(frintPrintAfterCompletionStartedOptions, !frbitPrintAfterCompletionStarted.Checked);
        }

        private void frbitShowWS_CheckedChanged(object sender, EventArgs e)
        {
            // Wydania automatyczne są rodzajem wydań zewnętrznych.
            BlockControl(frbitShowAutoWS, !frbitShowWS.Checked);
        }

        private void frbitUseCollector_CheckedChanged(object sender, EventArgs e)
        {
            // Lista akcji po kompletacji zależy od kolektorów (bez pytania); akcja spoza listy jest czyszczona.
            IList<KeyValuePair<int, string>> vrlActions = CreateActionAfterCompletionSO();
            actionAfterCompletionSO.DataSource = vrlActions;
            if (frintActionAfterSOCompletation.EditValue != null && vrlActions.All(a => a.Key != Convert.ToInt32(frintActionAfterSOCompletation.EditValue)))
            {
                frintActionAfterSOCompletation.EditValue = null;
            }
        }

        private void frintActionAfterSOCompletation_EditValueChanged(object sender, EventArgs e)
        {
            // Pole własne z dokumentem wybiera się tylko dla akcji, która z niego korzysta.
            BlockControl(frintDocumentTypeOwnField, !frintActionAfterSOCompletation.Enabled
                || Convert.ToInt32(frintActionAfterSOCompletation.EditValue) != (int)E_SalesOrderCompletedAction.GenerateDocumentBasedOnOwnField);
        }

        private void frbitSaveIncompleteSO_CheckedChanged(object sender, EventArgs e)
        {
            EnableIncompleteSalesOrderControls();
        }

        private void frintSaveIncompleteConditionSO_EditValueChanged(object sender, EventArgs e)
        {
            EnableIncompleteSalesOrderControls();
        }

        private void frbitGenerateDifferentialSalesOrder_CheckedChanged(object sender, EventArgs e)
        {
            EnableIncompleteSalesOrderControls();
        }

        private void frintGenerateDifferentialSalesOrderCondition_EditValueChanged(object sender, EventArgs e)
        {
            EnableIncompleteSalesOrderControls();
        }

        /// <summary>
        /// Warunek i zamówienia różnicowe działają tylko przy zapisie niepełnej kompletacji ZK, a pole
        /// własne warunku tylko przy warunku 1 ("Tylko dla dokumentów, gdzie wybrane jest pole własne").
        /// </summary>
        private void EnableIncompleteSalesOrderControls()
        {
            bool vrlSaveIncomplete = frbitSaveIncompleteSO.Checked;
            bool vrlDifferential = vrlSaveIncomplete && frbitGenerateDifferentialSalesOrder.Checked;
            BlockControl(frintSaveIncompleteConditionSO, !vrlSaveIncomplete);
            BlockControl(frintSaveIncompleteSOConditionFlag, !(vrlSaveIncomplete && Convert.ToInt32(frintSaveIncompleteConditionSO.EditValue) == 1));
            BlockControl(frbitGenerateDifferentialSalesOrder, !vrlSaveIncomplete);
            BlockControl(frintGenerateDifferentialSalesOrderCondition, !vrlDifferential);
            BlockControl(frintGenerateDifferentialSalesOrderConditionFlag, !(vrlDifferential && Convert.ToInt32(frintGenerateDifferentialSalesOrderCondition.EditValue) == 1));
        }

        // These three options change only how the picking window works; no other control of the
        // form depends on them.
        private void frbitAllowCompletionInRealNumbers_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void frbitCheckScanningOrder_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void frbitShowNextProductPicture_CheckedChanged(object sender, EventArgs e)
        {
        }
    }
}
