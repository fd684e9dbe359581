/*
 * Reads product attributes from tw_Cecha, sorted by name. The caller either supplies a connection
 * or a connection string, for which a short-lived connection is made.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using elmeTia.Product.Entity;

namespace elmeTia.Product.Business
{
    /// <summary>
    /// Słownik cech produktów.
    /// </summary>
    public static class ClM_Attribute
    {
        /// <summary>
        /// Cechy według nazwy; pierwsza pozycja (Id 0) to "(dowolna)", czyli każda cecha.
        /// </summary>
        public static List<ClE_ProdAttribute> LoadAttributeDictionary(SqlConnection vrpConnection)
        {
            // The synthetic entry is added first, so it stays ahead of the name-sorted rows.
            var vrlList = new List<ClE_ProdAttribute> { new ClE_ProdAttribute { Id = 0, Name = "(dowolna)" } };
            vrlList.AddRange(vrpConnection.Query<ClE_ProdAttribute>("SELECT ctw_Id AS Id, ctw_Nazwa AS Name FROM tw_Cecha ORDER BY ctw_Nazwa"));
            return vrlList;
        }

        public static List<ClE_ProdAttribute> LoadAttributeDictionary(string vrpConnectionString)
        {
            // Dapper opens the closed connection for the query, and the using block disposes it
            // once the list is built.
            using (var vrlConnection = new SqlConnection(vrpConnectionString))
                return LoadAttributeDictionary(vrlConnection);
        }
    }
}
