/*
 * Most members are write-only, so the presenter pushes state into the window. It reads back only
 * ProductDataSource and SelectedProduct.
 */
using System.Collections.Generic;
using System.Drawing;
using IssueManagementAPI.Components.DocumentsUtilities.LinesLoader.Entity;

namespace IssueManagement.Interface
{
    /// <summary>
    /// The picking window as its presenter sees it.
    /// </summary>
    public interface I_BaseProductV2
    {
        void Close();

        IEnumerable<ClE_Product> ProductDataSource { get; set; }
        bool CanSave { set; }
        bool CanUndo { set; }
        bool AutoSaveCompletion { set; }
        decimal PercentScanned { set; }
        bool GroupByTypeName { set; }
        void RefreshDataSources();
        ClE_Product ActualProduct { set; }
        ClE_Product NextProduct { set; }
        /// <summary>
        /// The one read-only member: the window reports which product row is currently selected.
        /// </summary>
        ClE_Product SelectedProduct { get; }
        Image NextProductImage { set; }
        bool ShowNextProductPicture { set; }
        string TextAboveImage { set; }
    }
}
