/*
 * Loads price levels from the database through three chained overloads. The parameterless one
 * takes the shared connection string from Cl_Connection.Connection, the string overload opens and
 * disposes a connection, and the SqlConnection overload runs stored procedure
 * sp_doc_DocumentPriceLevelList with the requested level as @Id. Each result row becomes a
 * ClE_PriceLevel in the returned list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using elmeTia.Document.Price.Entity;
using System.Data.SqlClient;
using System.Data;
using elmeTia.Utilities;

namespace elmeTia.Document.Price.Business
{
    public class ClM_PriceLevel
    {
        /// <summary>
        /// Metoda ładująca poziomy cen.
        /// </summary>
        /// <param name="vrpPriceLevel">E_PriceLevel</param>
        /// <returns>IEnumerable<ClE_PriceLevel></returns>
        public IEnumerable<ClE_PriceLevel> PriceLevelList(E_PriceLevel vrpPriceLevel = E_PriceLevel.Any)
        {
            return PriceLevelList(Cl_Connection.Connection, vrpPriceLevel);
        }

        /// <summary>
        /// Metoda ładująca poziomy cen.
        /// </summary>
        /// <param name="vrpConnectionString">string</param>
        /// <param name="vrpPriceLevel">E_PriceLevel</param>
        /// <returns>IEnumerable<ClE_PriceLevel></returns>
        public IEnumerable<ClE_PriceLevel> PriceLevelList(string vrpConnectionString, E_PriceLevel vrpPriceLevel = E_PriceLevel.Any)
        {
            using (SqlConnection SqlCon = new SqlConnection(vrpConnectionString))
            {
                SqlCon.Open();

                // The list is fully built before returning, so disposing the connection when the
                // using block exits does not affect the caller.
                return PriceLevelList(SqlCon, vrpPriceLevel);
            }
        }

        /// <summary>
        /// Metoda ładująca poziomy cen.
        /// </summary>
        /// <param name="vrpConnection">SqlConnection</param>
        /// <param name="vrpPriceLevel">E_PriceLevel</param>
        /// <returns>IEnumerable<ClE_PriceLevel></returns>
        public IEnumerable<ClE_PriceLevel> PriceLevelList(SqlConnection vrpConnection, E_PriceLevel vrpPriceLevel = E_PriceLevel.Any)
        {
            // This overload neither opens nor closes vrpConnection; the caller must pass an open
            // connection and remains its owner.
            List<ClE_PriceLevel> Lista = new List<ClE_PriceLevel>();
            ClE_PriceLevel Wynik = null;

            SqlCommand SqlCom = new SqlCommand("sp_doc_DocumentPriceLevelList") { CommandType = CommandType.StoredProcedure};

            // @Id carries the integer value of vrpPriceLevel, which is assigned just before
            // execution.
            SqlParameter paramID = new SqlParameter { ParameterName = "@Id", DbType = DbType.Int32, Direction = ParameterDirection.Input };
            SqlCom.Parameters.Add(paramID);

            SqlCom.Connection = vrpConnection;

            //Przypisanie rodzaju cen
            paramID.Value = (int)vrpPriceLevel;

            using (SqlDataReader Dane = SqlCom.ExecuteReader())
            {
                while (Dane.Read())
                {
                    Wynik = new ClE_PriceLevel();

                    // DBNull columns are skipped, which leaves Id at 0 and Name at null for that
                    // row instead of throwing.
                    if (Dane["Id"] != DBNull.Value) Wynik.Id = Convert.ToInt32(Dane["Id"]);
                    if (Dane["Name"] != DBNull.Value) Wynik.Name = Convert.ToString(Dane["Name"]);

                    Lista.Add(Wynik);
                }

                Dane.Close();
            }

            return Lista;
        }
    }
}
