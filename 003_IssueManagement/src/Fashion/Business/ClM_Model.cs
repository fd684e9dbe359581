/*
 * Loads one model record through a stored procedure and copies its columns onto a ClE_Model. The
 * caller supplies the connection and keeps ownership of it. The method neither opens nor closes
 * it, so it must already be open when called.
 */
using IssueManagement.Fashion.Entity;
using elmeTia.Utilities;
using System;
using System.Data;
using System.Data.SqlClient;

namespace IssueManagement.Fashion.Business
{
    class ClM_Model
    {
        /// <summary>
        /// Returns null when the procedure yields no row. Otherwise it returns a ClE_Model built
        /// from the first row only, and any further rows are ignored.
        /// </summary>
        public static ClE_Model GetModel(SqlConnection vrpConnection, int vrpModelId, int vrpObjectId)
        {
            ClE_Model vrpModel = null;

            using (SqlCommand cmd = new SqlCommand("sp_var_ModelGet"))
            {
                // With CommandType.StoredProcedure the parameters are passed by name, so the order
                // in which they are added does not matter.
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter vrpParam_modelId = new SqlParameter("@vm_id", SqlDbType.Int);
                vrpParam_modelId.Direction = ParameterDirection.Input;
                SqlParameter vrpParam_objectId = new SqlParameter("@vm_obid", SqlDbType.Int);
                vrpParam_objectId.Direction = ParameterDirection.Input;
                SqlParameter vrpParam_objectType = new SqlParameter("@vm_obtype", SqlDbType.TinyInt);
                vrpParam_objectType.Direction = ParameterDirection.Input;
                cmd.Parameters.Add(vrpParam_modelId);
                cmd.Parameters.Add(vrpParam_objectId);
                cmd.Parameters.Add(vrpParam_objectType);

                cmd.Connection = vrpConnection;

                vrpParam_modelId.Value = vrpModelId;
                vrpParam_objectId.Value = vrpObjectId;
                // The object type does not come from the caller. It is always StandardObject,
                // converted to a byte to fit the TinyInt parameter.
                vrpParam_objectType.Value = Convert.ToByte(E_ObjectType.StandardObject);

                // ExecuteReader throws InvalidOperationException if the supplied connection is not
                // open.
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        // Each column below is copied only when it is not DBNull, so a null column
                        // keeps the constructor default. For example, a null vm_name leaves Name
                        // as an empty string, not null.
                        vrpModel = new ClE_Model();
                        if (dr["vm_id"] != DBNull.Value)
                        {
                            vrpModel.Id = Convert.ToInt32(dr["vm_id"]);
                        }
                        if (dr["vm_symbol"] != DBNull.Value)
                        {
                            vrpModel.Symbol = Convert.ToString(dr["vm_symbol"]);
                        }
                        if (dr["vm_name"] != DBNull.Value)
                        {
                            vrpModel.Name = Convert.ToString(dr["vm_name"]);
                        }
                        if (dr["vm_obid"] != DBNull.Value)
                        {
                            vrpModel.ObjectId = Convert.ToInt32(dr["vm_obid"]);
                        }
                        if (dr["vm_obtype"] != DBNull.Value)
                        {
                            vrpModel.ObjectType = (E_ObjectType)Convert.ToByte(dr["vm_obtype"]);
                        }

                        if (dr["vm_xv_id1"] != DBNull.Value)
                        {
                            vrpModel.ValueId1 = Convert.ToInt32(dr["vm_xv_id1"]);
                        }
                        if (dr["vm_xv_id2"] != DBNull.Value)
                        {
                            vrpModel.ValueId2 = Convert.ToInt32(dr["vm_xv_id2"]);
                        }
                        if (dr["vm_xv_id3"] != DBNull.Value)
                        {
                            vrpModel.ValueId3 = Convert.ToInt32(dr["vm_xv_id3"]);
                        }
                        if (dr["vm_xv_id4"] != DBNull.Value)
                        {
                            vrpModel.ValueId4 = Convert.ToInt32(dr["vm_xv_id4"]);
                        }
                        if (dr["vm_xv_id5"] != DBNull.Value)
                        {
                            vrpModel.ValueId5 = Convert.ToInt32(dr["vm_xv_id5"]);
                        }
                    }
                    dr.Close();
                }
            }
            return vrpModel;
        }
    }
}
