/*
 * Checks whether optional database tables exist. Each call asks a Cl_DatabaseManager, created once
 * per helper, about one fixed table name: one for shipping and one for additional customer
 * addresses.
 */
using elmeTia.Utilities;


namespace IssueManagement.Database.Helper
{
  public class Cl_DatabaseHelper
  {
    private readonly Cl_DatabaseManager vrcDatabaseManager;

    public Cl_DatabaseHelper()
    {
      this.vrcDatabaseManager = new Cl_DatabaseManager();
    }

    public bool ShippingTablesExists()
    {
      return this.vrcDatabaseManager.IsTableExists("tb_cur_Shipment");
    }

    public bool AdditionalAddressesTablesExists()
    {
      return this.vrcDatabaseManager.IsTableExists("tb_cus_Address");
    }
  }
}
