/*
 * Builds the list for the own-field view. It loads the product own fields of string type and maps
 * each one to an entity with its id and name. An entity is ticked when the common parameters mark
 * that field id as an additional barcode source.
 */
using System.Linq;
using elmeTia.Dictionary.ExtendedOwnField.Manager;
using elmeTia.Dictionary.ExtendedOwnField.Utilities;
using IssueManagement.Interface;
using IssueManagementAPI.Components.OwnField.Entity;

namespace IssueManagement.Presenter
{
    /// <summary>
    /// Lists the products' text own fields, each ticked when it is an additional barcode.
    /// </summary>
    public class ClP_OwnField
    {
        private readonly I_OwnField vrcView;

        public ClP_OwnField(I_OwnField vrpView)
        {
            vrcView = vrpView;
        }

        public void LoadOwnFields()
        {
            // ToList builds the whole list here, so the view gets finished rows rather than a
            // deferred query, and each call to LoadOwnFields replaces the previous list.
            vrcView.DataSourceOwnFieldList = new ClM_ExtendedOwnField().ExtendedFieldLoad(E_ExtendedOwnFieldObjectType.Product, E_ExtendedOwnFieldType.String)
                .Select(f => new ClE_OwnField { Id = f.Id, Name = f.Name, Checked = Cl_Common.Parameters.AddionalBarcodes.IsAddionalBarcodeFromOwnField(f.Id) })
                .ToList();
        }
    }
}
