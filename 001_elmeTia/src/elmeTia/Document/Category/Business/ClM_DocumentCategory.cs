/*
 * Reads document categories from sp_doc_CategoryList, passing one category type number, and maps
 * each row to a ClE_DocCategory, copying only non-NULL columns. The overload without a connection
 * forwards to the shared Cl_Connection.Connection. The other uses the connection it is given
 * without opening it, so that connection must already be open.
 */
using elmeTia.SystemInterfaces;
using elmeTia.Document.Category.Business;
using elmeTia.Document.Category.Entity;
using elmeTia.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace elmeTia.Document.Category.Business
{
    public class ClM_DocumentCategory
    {
        public IEnumerable<ClE_DocCategory> DocumentCategoryList(Int32 vrpType = 0)
        {
            return this.DocumentCategoryList(Cl_Connection.Connection, vrpType);
        }

        public IEnumerable<ClE_DocCategory> DocumentCategoryList(SqlConnection vrpConnection, Int32 vrpType = 0)
        {
            SqlDataReader l_Reader;
            List<ClE_DocCategory> l_ReturnList = new List<ClE_DocCategory>();
            ClE_DocCategory l_DocCategory = null;
            SqlCommand l_Command = new SqlCommand("sp_doc_CategoryList") { CommandType = CommandType.StoredProcedure };


            SqlParameter l_ParameterCategoryType = new SqlParameter("@cat_type", SqlDbType.Int);
            l_ParameterCategoryType.Direction = ParameterDirection.Input;
            l_Command.Parameters.Add(l_ParameterCategoryType);

            l_Command.Connection = vrpConnection;
            l_ParameterCategoryType.Value = vrpType;

            // Every row gets a new entity, and each of the four columns read must exist in the
            // result set, or the reader's indexer throws.
            using (l_Reader = l_Command.ExecuteReader())
            {
                while (l_Reader.Read())
                {
                    l_DocCategory = new ClE_DocCategory();
                    if (l_Reader["kat_Id"] != DBNull.Value)
                    {
                        l_DocCategory.Id = Convert.ToInt32(l_Reader["kat_Id"]);
                    }

                    if (l_Reader["kat_Nazwa"] != DBNull.Value)
                    {
                        l_DocCategory.Name = Convert.ToString(l_Reader["kat_Nazwa"]);
                    }

                    if (l_Reader["kat_Podtytul"] != DBNull.Value)
                    {
                        l_DocCategory.SubName = Convert.ToString(l_Reader["kat_Podtytul"]);
                    }

                    if (l_Reader["kat_Typ"] != DBNull.Value)
                    {
                        l_DocCategory.Type = Convert.ToInt32(l_Reader["kat_Typ"]);
                    }
                    l_ReturnList.Add(l_DocCategory);
                }
                l_Reader.Close();
            }
            return l_ReturnList;
        }
    }
}
