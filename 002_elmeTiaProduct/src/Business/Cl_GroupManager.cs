using System.Collections.Generic;
using System.Data.SqlClient;
using Dapper;
using elmeTia.Product.Entity;

namespace elmeTia.Product.Business
{
    /// <summary>
    /// Słownik grup produktów.
    /// </summary>
    public static class Cl_GroupManager
    {
        /// <summary>
        /// Grupy według nazwy; pierwsza pozycja (Id 0) to "(dowolna)", czyli każda grupa.
        /// </summary>
        public static List<ClE_Group> LoadGroupDictionary(SqlConnection vrpConnection)
        {
            var vrlList = new List<ClE_Group> { new ClE_Group { Id = 0, Name = "(dowolna)" } };
            vrlList.AddRange(vrpConnection.Query<ClE_Group>("SELECT grt_Id AS Id, grt_Nazwa AS Name FROM tw_Grupa ORDER BY grt_Nazwa"));
            return vrlList;
        }
    }
}
