/*
 * Turns six boolean display settings from the shared document parameters into the list of document
 * types a panel should show, adding one type for each enabled setting.
 */
using System.Collections.Generic;
using IssueManagement.DocumentList.Data.SupportedDocument.Load.Interface;
using IssueManagement.Utilities;
using elmeTia.Document.Utilities;

namespace IssueManagement.DocumentList.Data.SupportedDocument.Load
{
    internal class Cl_SupportedDocumentLoader : I_SupportedDocumentLoader
    {
        #region Method(s)

        /// <summary>
        /// Returns the types in a fixed order: GoodIssueNote, Receipt, Invoice, OrderRealization,
        /// WayBill, WarehouseTransfer. With every flag off, the result is an empty list, never
        /// null.
        /// </summary>
        public IEnumerable<E_Type> GetDocumentToDisplay()
        {
            IList<E_Type> vrpTypes = new List<E_Type>();

            if (Cl_Common.Parameters.DocumentsParameters.ShowGoodIssueNote)
            {
                vrpTypes.Add(E_Type.GoodIssueNote);
            }

            if (Cl_Common.Parameters.DocumentsParameters.ShowReceipt)
            {
                vrpTypes.Add(E_Type.Receipt);
            }

            if (Cl_Common.Parameters.DocumentsParameters.ShowSalesInvoice)
            {
                // Some settings map to differently named types: ShowSalesInvoice adds Invoice,
                // ShowSalesOrder adds OrderRealization and ShowWarehouseShipment adds WayBill.
                vrpTypes.Add(E_Type.Invoice);
            }

            if (Cl_Common.Parameters.DocumentsParameters.ShowSalesOrder)
            {
                vrpTypes.Add(E_Type.OrderRealization);
            }

            if (Cl_Common.Parameters.DocumentsParameters.ShowWarehouseShipment)
            {
                vrpTypes.Add(E_Type.WayBill);
            }

            if (Cl_Common.Parameters.DocumentsParameters.ShowWarehouseTransfer)
            {
                vrpTypes.Add(E_Type.WarehouseTransfer);
            }

            return vrpTypes;
        }

        #endregion
    }
}
