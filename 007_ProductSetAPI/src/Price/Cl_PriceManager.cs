/*
 * Fetches one product's price at a chosen price level by calling a stored procedure whose name
 * ends in the level's number, then reads the price back from an input-output parameter.
 */
namespace ProductSet.API.Price
{
    using System;
    using System.Data;
    using System.Data.SqlClient;

    public class Cl_PriceManager
    {
        ///<summary>
        /// Funkcja za pomocą SP pobiera cenę produktu z pozycji cenowej podanej w parametrze
        ///</summary>
        ///<param name="vrpPriceLevel">
        /// Pozycja cenowa (poziom ceny)
        ///</param>
        ///<param name="vrpProductId">
        /// Id produktu
        ///</param>
        ///<param name="vrpConnectionString">            
        /// connection string
        ///</param>    
        public decimal GetPrice(E_PriceLevel vrpPriceLevel, int vrpProductId, string vrpConnectionString)
        {
            decimal price;
            price = 0;
            
            // Example: LatestSalePrice (10) runs spSub_CenyPoziom_10, so the enum's numbering must
            // match the procedure names in the database.
            using (SqlCommand sqlCommand = new SqlCommand("spSub_CenyPoziom_" + Convert.ToInt32(vrpPriceLevel).ToString()))
            {
                sqlCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlParameter_WarId = new SqlParameter("@TowId", SqlDbType.Int);
                sqlParameter_WarId.Direction = ParameterDirection.Input;

                SqlParameter sqlParameter_Cena = new SqlParameter("@Cena", SqlDbType.Money);
                // @Cena is both sent and returned: it is seeded with 0, and the procedure's value
                // is read back after execution.
                sqlParameter_Cena.Direction = ParameterDirection.InputOutput;

                sqlCommand.Parameters.Add(sqlParameter_WarId);
                sqlCommand.Parameters.Add(sqlParameter_Cena);
                sqlCommand.Connection = new SqlConnection(vrpConnectionString);

                try
                {
                    // A freshly created connection is always Closed, so this check always leads to
                    // Open.
                    if (sqlCommand.Connection.State == ConnectionState.Closed)
                    {
                        sqlCommand.Connection.Open();
                    }

                    sqlParameter_WarId.Value = vrpProductId;
                    sqlParameter_Cena.Value = 0;           

                    sqlCommand.ExecuteNonQuery();

                    price = Convert.ToDecimal(sqlParameter_Cena.Value);
                }
                finally
                {
                    // The connection is closed even when the procedure throws; in that case no
                    // price is returned and the exception propagates.
                    sqlCommand.Connection.Close();
                }
            }

            return price;
        }
    }
}
