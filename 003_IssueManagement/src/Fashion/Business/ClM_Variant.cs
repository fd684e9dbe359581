/*
 * Loads a single variant through the sp_var_VariantGet stored procedure and maps its row onto a
 * ClE_Variant. The caller passes a variant id and an owning object id, and the object type is
 * always fixed to ArticleVariant. Only the first returned row is read. The connection is used as
 * given and never opened or closed here, so the caller opens it beforehand and keeps ownership.
 */
using IssueManagement.Fashion.Entity;
using elmeTia.Utilities;
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace IssueManagement.Fashion.Business
{
    public class ClM_Variant
    {
        // <summary>
        // Pobiera wariant na podstawie Id
        // </summary>
        // <returns>Obiekt do wypełnienia</returns>
        public static ClE_Variant GetVariant(SqlConnection vrpConnection, int vrpVariantId, int vrpObjectId)
        {
            // Stays null when the procedure returns no row, so callers must check for null.
            ClE_Variant vrlVariant = null;
            // The using block disposes the command even if execution throws; the connection itself
            // is left untouched.
            using (SqlCommand vrlSqlCommand = new SqlCommand("sp_var_VariantGet"))
            {
                vrlSqlCommand.CommandType = System.Data.CommandType.StoredProcedure;
                // @id
                SqlParameter vrlvv_id = new SqlParameter("@vv_id", SqlDbType.Int);
                vrlvv_id.Direction = System.Data.ParameterDirection.Input;
                // @vv_obid
                SqlParameter vrlvv_obid = new SqlParameter("@vv_obid", SqlDbType.Int);
                vrlvv_obid.Direction = System.Data.ParameterDirection.Input;
                // @vv_obtype
                SqlParameter vrlvv_obtype = new SqlParameter("@vv_obtype", SqlDbType.TinyInt);
                // The object type goes in as TinyInt, matching the byte read back from vv_obtype
                // below.
                vrlvv_obtype.Direction = System.Data.ParameterDirection.Input;
                vrlSqlCommand.Parameters.Add(vrlvv_id);
                vrlSqlCommand.Parameters.Add(vrlvv_obid);
                vrlSqlCommand.Parameters.Add(vrlvv_obtype);
                vrlSqlCommand.Connection = vrpConnection;
                vrlvv_id.Value = vrpVariantId;
                vrlvv_obid.Value = vrpObjectId;
                // The object type is not a caller argument, so the procedure is always asked for
                // ArticleVariant.
                vrlvv_obtype.Value = E_ObjectType.ArticleVariant;

                // ExecuteReader requires vrpConnection to be open already; a closed connection
                // makes it throw InvalidOperationException.
                using (SqlDataReader dr = vrlSqlCommand.ExecuteReader())
                {
                    // Only the first row is mapped; any further rows are ignored.
                    if (dr.Read())
                    {
                        // Each column is copied only when it is not DBNull, so a NULL column
                        // leaves that property as ClE_Variant initialises it.
                        vrlVariant = new ClE_Variant();
                        // vv_id
                        if (dr["vv_id"] != DBNull.Value)
                        {
                            vrlVariant.Id = Convert.ToInt32(dr["vv_id"]);
                        }
                        // vv_symbol
                        if (dr["vv_symbol"] != DBNull.Value)
                        {
                            vrlVariant.Symbol = Convert.ToString(dr["vv_symbol"]);
                        }
                        // vv_name
                        if (dr["vv_name"] != DBNull.Value)
                        {
                            vrlVariant.Name = Convert.ToString(dr["vv_name"]);
                        }
                        // vv_obid
                        if (dr["vv_obid"] != DBNull.Value)
                        {
                            vrlVariant.ObjectId = Convert.ToInt32(dr["vv_obid"]);
                        }
                        // vv_obtype
                        if (dr["vv_obtype"] != DBNull.Value)
                        {
                            // A byte with no matching E_ObjectType member still casts without
                            // error.
                            vrlVariant.ObjectType = (E_ObjectType)Convert.ToByte(dr["vv_obtype"]);
                        }
                        // vv_vm_id
                        if (dr["vv_vm_id"] != DBNull.Value)
                        {
                            vrlVariant.ModelId = Convert.ToInt32(dr["vv_vm_id"]);
                        }
                        // vv_xv_id1
                        if (dr["vv_xv_id1"] != DBNull.Value)
                        {
                            // The five value ids map independently. For example, a row with
                            // vv_xv_id1 = 7 and vv_xv_id2 NULL sets ValueId1 to 7 and leaves
                            // ValueId2 untouched.
                            vrlVariant.ValueId1 = Convert.ToInt32(dr["vv_xv_id1"]);
                        }
                        // vv_xv_id2
                        if (dr["vv_xv_id2"] != DBNull.Value)
                        {
                            vrlVariant.ValueId2 = Convert.ToInt32(dr["vv_xv_id2"]);
                        }
                        // vv_xv_id3
                        if (dr["vv_xv_id3"] != DBNull.Value)
                        {
                            vrlVariant.ValueId3 = Convert.ToInt32(dr["vv_xv_id3"]);
                        }
                        // vv_xv_id4
                        if (dr["vv_xv_id4"] != DBNull.Value)
                        {
                            vrlVariant.ValueId4 = Convert.ToInt32(dr["vv_xv_id4"]);
                        }
                        // vv_xv_id5
                        if (dr["vv_xv_id5"] != DBNull.Value)
                        {
                            vrlVariant.ValueId5 = Convert.ToInt32(dr["vv_xv_id5"]);
                        }
                        
                    }

                    // Closing here frees the connection for further commands; disposal at the end
                    // of the using would close the reader as well.
                    dr.Close();
                }
            }
            return vrlVariant;
        }
    }
}
