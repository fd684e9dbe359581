/*
 * Pairs two E_Type codes with display labels as static Cl_DictionaryType entries, used to pick how
 * a sales order completion is documented: by sales invoice or by warehouse shipment.
 */
using elmeTia.Document.Utilities;
using elmeTia.Utilities.Reflection;


namespace IssueManagement.Dictionary
{
  public class Cl_SalesOrderCompletationDocumentType
  {
    private const string vrcSalesInvoice = "Fakrura sprzedaży";
    private const string vrcWarehouseShipment = "Wydanie zewnętrzne";

    public static readonly Cl_DictionaryType cnsSalesInvoice = new Cl_DictionaryType((int) E_Type.SalesInvoice, "Fakrura sprzedaży");
    public static readonly Cl_DictionaryType cnsWarehouseShipment = new Cl_DictionaryType((int) E_Type.WarehouseShipment, "Wydanie zewnętrzne");
  }
}
