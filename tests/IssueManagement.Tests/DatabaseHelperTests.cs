/*
 * Checks the database helper's table probes against the test database. The two optional table
 * groups are expected to be reported present, and a table name with no table behind it is reported
 * absent.
 */
using IssueManagement.Database.Helper;
using Xunit;

namespace IssueManagement.Tests
{
    [Collection("Database")]
    public class DatabaseHelperTests
    {
        [Fact]
        public void TheOptionalTablesAreFoundAndAMissingOneIsNot()
        {
            var vrlHelper = new Cl_DatabaseHelper();
            Assert.True(vrlHelper.ShippingTablesExists());
            Assert.True(vrlHelper.AdditionalAddressesTablesExists());
            Assert.False(new elmeTia.Utilities.Cl_DatabaseManager().IsTableExists("tb_cur_ShipmentArchive"));
        }
    }
}
