/*
 * View contract for a product-scanning window. A presenter pushes product and history lists, save,
 * undo, grouping and auto-save flags, and scan progress into it through mostly write-only
 * properties. It then asks the view to refresh either list, jump to a product by id, or close.
 */
using IssueManagementAPI.Components.DocumentsUtilities.LinesLoader.Entity;
using System.Collections.Generic;

namespace IssueManagement.Interface
{
    internal interface I_Product
    {
        List<ClE_Product> ProductDataSource { get; set; }
        List<ClE_Product> HistoryDataSource { set; }

        bool CanSave { set; }
        bool GroupByTypeName { set; }
        bool CanUndo { set; }
        bool AutoSaveCompletion { set; }

        int PercentScanned { set; }
        /// <summary>
        /// Unlike PercentScanned, this label value can also be read back.
        /// </summary>
        int PercentScandedValueLabel { get; set; }

        void RefreshHistory();
        void RefreshProduct();

        /// <summary>
        /// Ustaw id produktu, znajdź go i skocz do niego w gridzie
        /// </summary>
        int SelectedProductId { set; }
        void CloseWindow();
    }
}
