using System.Data.SqlClient;
using System.Linq;
using Dapper;
using elmeTia.Dictionary.Dictionary.Entity;
using elmeTia.Dictionary.Dictionary.Utilities;

namespace elmeTia.Dictionary.Dictionary.Business
{
    public static class ClM_Dictionary
    {
        /// <summary>
        /// The dictionary of a company (0: common to all) with the given kind and number; null
        /// when there is none. A closed connection is opened for the read and closed again.
        /// </summary>
        public static ClE_Dictionary GetDictionary(SqlConnection vrpConnection, int vrpCompanyId, DictionaryType vrpType, int vrpNumber)
        {
            return vrpConnection.Query<ClE_Dictionary>(
                "SELECT di_Id AS Id, di_Name AS Name FROM tb_dic_Dictionary WHERE di_CompanyId = @CompanyId AND di_Type = @Type AND di_Number = @Number",
                new { CompanyId = vrpCompanyId, Type = (int)vrpType, Number = vrpNumber }).FirstOrDefault();
        }
    }
}
