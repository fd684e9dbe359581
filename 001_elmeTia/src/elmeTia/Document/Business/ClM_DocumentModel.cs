/*
 * Loads a light document list holding only an id, a full number and client text, through
 * sp_doc_DocumentModelList in a single database call. ClM_Document runs its procedure once per
 * type and warehouse pair; here the filter's types and warehouses are instead packed into
 * comma-separated strings and sent together. Overloads pick the connection: the shared
 * Cl_Connection.Connection, a new one built from a connection string, or one passed by the caller,
 * which must already be open.
 */
using elmeTia.Utilities;
using elmeTia.Document.Utilities;
using elmeTia.Document.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace elmeTia.Document.Business
{
    public class ClM_DocumentModel
    {
        public IEnumerable<Cl_DocumentModel> DocumentLoad(Cl_DocumentFilter vrpDocumentFilter)
        {
            return this.DocumentLoad(Cl_Connection.Connection, vrpDocumentFilter);
        }

        /// <summary>
        /// The list is fully read before the connection is disposed, so it remains usable after
        /// return.
        /// </summary>
        public IEnumerable<Cl_DocumentModel> DocumentLoad(string vrpConnectionString, Cl_DocumentFilter vrpDocumentFilter)
        {
            using (var l_Connection = new SqlConnection(vrpConnectionString))
            {
                l_Connection.Open();
                return this.DocumentLoad(l_Connection, vrpDocumentFilter);
            }
        }

        public IEnumerable<Cl_DocumentModel> DocumentLoad(SqlConnection vrpConnection, Cl_DocumentFilter vrpDocumentFilter)
        {
            SqlDataReader l_Reader;
            var l_DocumentList = new List<Cl_DocumentModel>();
            Cl_DocumentModel l_Document = null;
            SqlCommand l_Command = new SqlCommand("sp_doc_DocumentModelList") { CommandType = CommandType.StoredProcedure };

            SqlParameter l_Parameter_DateFrom = new SqlParameter("@DateFrom", SqlDbType.DateTime);
            l_Parameter_DateFrom.Direction = ParameterDirection.Input;

            SqlParameter l_Parameter_DateTo = new SqlParameter("@DateTo", SqlDbType.DateTime);
            l_Parameter_DateTo.Direction = ParameterDirection.Input;

            SqlParameter l_Parameter_DocTypes = new SqlParameter("@DocTypes", SqlDbType.VarChar);
            l_Parameter_DocTypes.Direction = ParameterDirection.Input;

            SqlParameter l_Parameter_Warehouses = new SqlParameter("@Warehouses", SqlDbType.VarChar);
            l_Parameter_Warehouses.Direction = ParameterDirection.Input;

            l_Command.Connection = vrpConnection;
            // Unset dates go out as DBNull.Value, an explicit SQL NULL.
            if (vrpDocumentFilter.DateFrom.HasValue)
            {
                l_Parameter_DateFrom.Value = vrpDocumentFilter.DateFrom;
            }
            else
            {
                l_Parameter_DateFrom.Value = DBNull.Value;
            }

            if (vrpDocumentFilter.DateTo.HasValue)
            {
                l_Parameter_DateTo.Value = vrpDocumentFilter.DateTo;
            }
            else
            {
                l_Parameter_DateTo.Value = DBNull.Value;
            }
            // Types are cast to int before joining, so numbers are sent rather than names. For
            // example, type values 1 and 3 give "1,3", and warehouses 2 and 5 give "2,5". An empty
            // collection produces an empty string, not NULL.
            l_Parameter_DocTypes.Value = String.Join(",", vrpDocumentFilter.Type.Select(x => ((int)x).ToString()).ToArray());
            l_Parameter_Warehouses.Value = String.Join(",", vrpDocumentFilter.Warehouse.Select(x => x.ToString()).ToArray());

            l_Command.Parameters.Add(l_Parameter_DateFrom);
            l_Command.Parameters.Add(l_Parameter_DateTo);
            l_Command.Parameters.Add(l_Parameter_DocTypes);
            l_Command.Parameters.Add(l_Parameter_Warehouses);

            // Each row becomes a new model; NULL columns leave the property at its default, and
            // the columns Id, FullNumber and Client must exist in the result.
            using (l_Reader = l_Command.ExecuteReader())
            {
                while (l_Reader.Read())
                {
                    l_Document = new Cl_DocumentModel();
                    if (l_Reader["Id"] != DBNull.Value)
                    {
                        l_Document.Id = Convert.ToInt32(l_Reader["Id"]);
                    }

                    if (l_Reader["FullNumber"] != DBNull.Value)
                    {
                        l_Document.FullNumber = Convert.ToString(l_Reader["FullNumber"]);
                    }

                    if (l_Reader["Client"] != DBNull.Value)
                    {
                        // Client is read as plain text here, unlike the customer-typed Client that
                        // ClM_Document fills separately.
                        l_Document.Client = Convert.ToString(l_Reader["Client"]);
                    }
                    l_DocumentList.Add(l_Document);
                }
                l_Reader.Close();
            }
            return l_DocumentList;
        }
    }
}
