/*
 * Looks up definable document records in the database. One group of overloads turns an
 * abbreviation into an id through a scalar SQL function. The other runs the
 * sp_doc_DocumentDefinableList stored procedure and builds a ClE_DefinableDocument for each
 * returned row. Overloads without a connection use the shared Cl_Connection.Connection, those
 * taking a connection string open and dispose their own, and those taking a SqlConnection use it
 * as given. Every row is mapped by the private GetDefinableDokument helper, which copies only
 * non-NULL columns.
 */
using elmeTia.Document.Utilities;
using elmeTia.SystemInterfaces;
using elmeTia.Document.Business;
using elmeTia.Document.DefinableDocument.Entity;
using elmeTia.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace elmeTia.Document.Business
{
    public class ClM_DefinableDocument
    {
        public Int32 GetDefinableDocumentId(string vrpAbbreviation)
        {
            // Delegates to the SqlConnection overload, so the shared connection is opened there if
            // closed and is left open afterwards.
            return this.GetDefinableDocumentId(Cl_Connection.Connection, vrpAbbreviation);
        }

        public Int32 GetDefinableDocumentId(SqlConnection vrpConnection, string vrpAbbreviation)
        {
            var l_Command = vrpConnection.CreateCommand();
            l_Command.CommandText = "select dbo.fn_doc_GetDefinableDocumentId(@abbreviation)";
            l_Command.CommandType = CommandType.Text;
            l_Command.Parameters.Add(new SqlParameter("@abbreviation", vrpAbbreviation));

            // Only a Closed connection is opened, and nothing here closes it, so the caller's or
            // the shared connection stays open after the call returns.
            if (l_Command.Connection.State == ConnectionState.Closed)
            {
                l_Command.Connection.Open();
            }
            // The statement selects one value, so ExecuteScalar returns the function's result from
            // the first column of the single row.
            return Convert.ToInt32(l_Command.ExecuteScalar());
        }

        /// <summary>
        /// Uses its own connection, which the using block closes after the scalar is read, so
        /// nothing stays open after the call.
        /// </summary>
        public Int32 GetDefinableDocumentId(string vrpConnectionString, string vrpAbbreviation)
        {
            var l_Result = 0;
            using (var l_Connection = new SqlConnection(vrpConnectionString))
            {
                var l_Command = l_Connection.CreateCommand();
                l_Command.CommandText = "select dbo.fn_doc_GetDefinableDocumentId(@abbreviation)";
                l_Command.CommandType = CommandType.Text;
                l_Command.Parameters.Add(new SqlParameter("@abbreviation", vrpAbbreviation));

                // A connection created just above is always Closed at this point, so this check
                // always opens it.
                if (l_Command.Connection.State == ConnectionState.Closed)
                {
                    l_Command.Connection.Open();
                }
                l_Result = Convert.ToInt32(l_Command.ExecuteScalar());
            }
            return l_Result;
        }

        /// <summary>
        /// Nothing here opens the connection, and ExecuteReader needs an open one, so the caller
        /// must pass an open connection. The three short overloads below rely on
        /// Cl_Connection.Connection being open for the same reason.
        /// </summary>
        public IEnumerable<ClE_DefinableDocument> DocumentDefinableLoad(SqlConnection vrpConnection, E_Type vrpDefinableBaseDocument, Int32 vrpDokId)
        {
            SqlDataReader l_Reader;
            List<ClE_DefinableDocument> l_ReturnList = new List<ClE_DefinableDocument>();
            ClE_DefinableDocument l_DefinableDocument = null;
            SqlCommand l_Command = new SqlCommand("sp_doc_DocumentDefinableList");
            l_Command.CommandType = CommandType.StoredProcedure;

            SqlParameter l_Parameter_DefinableId = new SqlParameter("@dd_id", SqlDbType.Int);
            l_Parameter_DefinableId.Direction = ParameterDirection.Input;


            SqlParameter l_Parameter_Type = new SqlParameter("@dd_Type", SqlDbType.Int);
            l_Parameter_Type.Direction = ParameterDirection.Input;

            try
            {
                l_Command.Connection = vrpConnection;
                l_Parameter_DefinableId.Value = vrpDokId;
                // The wrappers below send E_Type.NoType and an id of 0 when a criterion is not
                // given; the stored procedure decides how those values are treated.
                l_Parameter_Type.Value = vrpDefinableBaseDocument;
                l_Command.Parameters.Add(l_Parameter_DefinableId);
                l_Command.Parameters.Add(l_Parameter_Type);

                using (l_Reader = l_Command.ExecuteReader())
                {
                    while (l_Reader.Read())
                    {
                        // A new entity per row keeps the list items from sharing state.
                        l_DefinableDocument = new ClE_DefinableDocument();
                        GetDefinableDokument(l_Reader, l_DefinableDocument);
                        l_ReturnList.Add(l_DefinableDocument);
                    }
                    l_Reader.Close();
                }
                return l_ReturnList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Opens a private connection. The reader is drained into the list before the using block
        /// disposes the connection, so the returned list stays usable after the connection is
        /// closed.
        /// </summary>
        public IEnumerable<ClE_DefinableDocument> DocumentDefinableLoad(string vrpConnectionString, E_Type vrpDefinableBaseDocument, Int32 vrpDokId)
        {
            SqlDataReader reader;
            List<ClE_DefinableDocument> l_ReturnList = new List<ClE_DefinableDocument>();
            ClE_DefinableDocument l_DefinableDocument = null;
            SqlCommand l_Command = new SqlCommand("sp_doc_DocumentDefinableList");
            l_Command.CommandType = CommandType.StoredProcedure;

            SqlParameter l_Parameter_DefinableId = new SqlParameter("@dd_id", SqlDbType.Int);
            l_Parameter_DefinableId.Direction = ParameterDirection.Input;


            SqlParameter l_Parameter_Type = new SqlParameter("@dd_Type", SqlDbType.Int);
            l_Parameter_Type.Direction = ParameterDirection.Input;

            using (var l_Connection = new SqlConnection(vrpConnectionString))
            {
                l_Command.Connection = l_Connection;
                l_Command.Connection.Open();
                l_Parameter_DefinableId.Value = vrpDokId;
                l_Parameter_Type.Value = vrpDefinableBaseDocument;
                l_Command.Parameters.Add(l_Parameter_DefinableId);
                l_Command.Parameters.Add(l_Parameter_Type);

                using (reader = l_Command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        l_DefinableDocument = new ClE_DefinableDocument();
                        GetDefinableDokument(reader, l_DefinableDocument);
                        l_ReturnList.Add(l_DefinableDocument);
                    }
                    reader.Close();
                }
            }

            return l_ReturnList;
        }

        /// <summary>
        /// Filters by base type only, sending 0 as the document id.
        /// </summary>
        public IEnumerable<ClE_DefinableDocument> DocumentDefinableLoad(E_Type vrpDefinableBaseDocument)
        {
            return this.DocumentDefinableLoad(Cl_Connection.Connection, vrpDefinableBaseDocument, 0);
        }

        /// <summary>
        /// Filters by document id only, sending E_Type.NoType as the type.
        /// </summary>
        public IEnumerable<ClE_DefinableDocument> DocumentDefinableLoad(Int32 vrpDokId)
        {
            return this.DocumentDefinableLoad(Cl_Connection.Connection, E_Type.NoType, vrpDokId);
        }

        /// <summary>
        /// Sends both defaults, NoType and 0, on the shared connection.
        /// </summary>
        public IEnumerable<ClE_DefinableDocument> DocumentDefinableLoad()
        {
            return this.DocumentDefinableLoad(Cl_Connection.Connection, E_Type.NoType, 0);
        }

        /// <summary>
        /// A NULL column leaves that property at the value the new entity already had. Each column
        /// name must exist in the result set, or the reader's indexer throws.
        /// </summary>
        private void GetDefinableDokument(SqlDataReader vrpReader, ClE_DefinableDocument vrpDefinableDocument)
        {
            if (vrpReader["dd_Id"] != DBNull.Value)
            {
                vrpDefinableDocument.Id = Convert.ToInt32(vrpReader["dd_Id"]);
            }

            if (vrpReader["dd_Nazwa"] != DBNull.Value)
            {
                vrpDefinableDocument.Name = Convert.ToString(vrpReader["dd_Nazwa"]);
            }

            if (vrpReader["dd_Skrot"] != DBNull.Value)
            {
                vrpDefinableDocument.Symbol = Convert.ToString(vrpReader["dd_Skrot"]);
            }

            if (vrpReader["dd_DokTyp"] != DBNull.Value)
            {
                vrpDefinableDocument.DocumentType = Convert.ToInt32(vrpReader["dd_DokTyp"]);
            }

            if (vrpReader["dd_DokPodtyp"] != DBNull.Value)
            {
                vrpDefinableDocument.DocumentSubType = Convert.ToInt32(vrpReader["dd_DokPodtyp"]);
            }
        }
    }
}
