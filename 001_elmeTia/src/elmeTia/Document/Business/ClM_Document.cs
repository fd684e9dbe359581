/*
 * Loads warehouse documents through the sp_doc_DocumentList stored procedure and resolves their
 * related objects afterwards. Every DocumentLoad overload ends in the one taking a SqlConnection
 * and a Cl_DocumentFilter. That overload runs the procedure once per type and warehouse pair and
 * maps rows through GetDocumentData. Loaded documents carry only the ids of payer, recipient,
 * warehouse and address history. GetPayer, GetRecipient, GetClient and GetWarehouse are separate
 * calls that turn those ids into objects, so they must run after loading. Customer and address
 * lookups are cached only within one call, while GetWarehouse reads the whole warehouse list once
 * from the shared connection.
 */
using elmeTia.SystemInterfaces;
using elmeTia.Customer.Business;
using elmeTia.Document.Business;
using elmeTia.Document.Entity;
using elmeTia.Document.Utilities;
using elmeTia.Warehouse.Business;
using elmeTia.Warehouse.Entity;
using elmeTia.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace elmeTia.Document.Business
{
    /// <summary>
    /// Obsługuje wszystkie dokumenty magazynowe.
    /// </summary>
    public class ClM_Document
    {

        /// <summary>
        /// Uses a default filter; the connection must already be open because the final overload
        /// never opens it.
        /// </summary>
        public  IEnumerable<ClE_Document> DocumentLoad(SqlConnection vrpConnection)
        {
            return this.DocumentLoad(vrpConnection, new Cl_DocumentFilter());
        }

        /// <summary>
        /// The list is fully built before the using block disposes the connection, so returning it
        /// from inside the block is fine.
        /// </summary>
        public  IEnumerable<ClE_Document> DocumentLoad(string vrpConnectionString)
        {
            using (var l_Connection = new SqlConnection(vrpConnectionString))
            {
                l_Connection.Open();
                return this.DocumentLoad(l_Connection, new Cl_DocumentFilter());
            }
        }

        public  IEnumerable<ClE_Document> DocumentLoad()
        {
            return this.DocumentLoad(new Cl_DocumentFilter());
        }

        public  IEnumerable<ClE_Document> DocumentLoad(Cl_DocumentFilter vrpDocumentFilter)
        {
            return this.DocumentLoad(Cl_Connection.Connection, vrpDocumentFilter);
        }

        /// <summary>
        /// Nothing in this method opens the connection, so every caller must hand it an open one.
        /// </summary>
        public  IEnumerable<ClE_Document> DocumentLoad(SqlConnection vrpConnection, Cl_DocumentFilter vrpDocumentFilter)
        {
            SqlDataReader l_Reader;
            var l_DocumentList = new List<ClE_Document>();
            ClE_Document l_Document = null;
            SqlCommand l_Command = new SqlCommand("sp_doc_DocumentList");
            l_Command.CommandType = CommandType.StoredProcedure;

            SqlParameter l_Parameter_DocumentId = new SqlParameter("@dok_Id", SqlDbType.Int);
            l_Parameter_DocumentId.Direction = ParameterDirection.Input;

            SqlParameter l_Parameter_DocType = new SqlParameter("@dok_Type", SqlDbType.Int);
            l_Parameter_DocType.Direction = ParameterDirection.Input;

            SqlParameter l_Parameter_DateFrom = new SqlParameter("@dok_DateFrom", SqlDbType.DateTime);
            l_Parameter_DateFrom.Direction = ParameterDirection.Input;

            SqlParameter l_Parameter_DateTo = new SqlParameter("@dok_DateTo", SqlDbType.DateTime);
            l_Parameter_DateTo.Direction = ParameterDirection.Input;

            SqlParameter l_Parameter_WarehouseId = new SqlParameter("@dok_WarehouseId", SqlDbType.Int);
            l_Parameter_WarehouseId.Direction = ParameterDirection.Input;


            {


                l_Command.Connection = vrpConnection;
                // DocumentId is always sent as it stands, while each date goes out as DBNull.Value
                // when unset, so the procedure gets an explicit SQL NULL rather than a C# null.
                l_Parameter_DocumentId.Value = vrpDocumentFilter.DocumentId;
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

                // Each parameter is added once, and only the type and warehouse values change
                // inside the loops, so one command object is reused for every execution.
                l_Command.Parameters.Add(l_Parameter_DocumentId);
                l_Command.Parameters.Add(l_Parameter_DocType);
                l_Command.Parameters.Add(l_Parameter_DateFrom);
                l_Command.Parameters.Add(l_Parameter_DateTo);
                l_Command.Parameters.Add(l_Parameter_WarehouseId);

                // Runs one query per type and warehouse pair and appends every result without
                // removing duplicates. For example, 2 types and 3 warehouses give 6 executions,
                // ordered by type first. If either collection is empty, nothing runs and an empty
                // list is returned.
                foreach (var type in vrpDocumentFilter.Type)
                {
                    l_Parameter_DocType.Value = type;
                    foreach (var warehouseId in vrpDocumentFilter.Warehouse)
                    {
                        l_Parameter_WarehouseId.Value = warehouseId;

                        // The using closes each reader before the next pass, since without MARS a
                        // connection cannot start a new command while a reader is still open on
                        // it.
                        using (l_Reader = l_Command.ExecuteReader())
                        {
                            while (l_Reader.Read())
                            {
                                l_Document = new ClE_Document();
                                GetDocumentData(l_Reader, l_Document);
                                l_DocumentList.Add(l_Document);
                            }
                            l_Reader.Close();
                        }
                    }
                }
                return l_DocumentList;
            }
        }

        /// <summary>
        /// Wraps the single document in an array to reuse the batch version.
        /// </summary>
        public  void GetWarehouse(ClE_Document vrpDocument)
        {
            this.GetWarehouse(new ClE_Document[] { vrpDocument });
        }

        /// <summary>
        /// Same single-document wrapping as GetWarehouse.
        /// </summary>
        public  void GetPayer(ClE_Document vrpDocument)
        {
            this.GetPayer(new ClE_Document[] { vrpDocument });
        }

        /// <summary>
        /// Fills Payer from PayerId. Customers already loaded during this call are reused, so each
        /// id found is fetched once per call. Documents with PayerId 0 or below are left
        /// untouched.
        /// </summary>
        public  void GetPayer(IEnumerable<ClE_Document> vrpDocuments)
        {
            var l_Customers = new List<elmeTia.Customer.Entity.ClE_Customer>();
            foreach (var l_Document in vrpDocuments)
            {
                // The cache only receives a customer after a miss, so at most one entry per loaded
                // id is expected, which SingleOrDefault requires.
                elmeTia.Customer.Entity.ClE_Customer l_Payer = l_Customers.SingleOrDefault(vrlItem => vrlItem.Id == l_Document.PayerId);
                if(l_Payer == null)
                {
                    if (l_Document.PayerId > 0)
                    {
                        // When the lookup finds nothing, Payer becomes null and nothing is cached.
                        // For payer ids 5, 9, 9 where 9 does not exist, three loads run: 5 once
                        // and 9 twice. SingleOrDefault throws if the filter returns more than one
                        // customer.
                        l_Payer = ClM_Customer.LoadCustomer(new elmeTia.Customer.Utilities.Cl_CustomerFilter() { Id = l_Document.PayerId }).SingleOrDefault();
                        l_Document.Payer = l_Payer;

                        if (l_Payer != null) l_Customers.Add(l_Payer);
                    }
                }
                else
                {
                    l_Document.Payer = l_Payer;
                }
            }
        }

        /// <summary>
        /// Always loads every warehouse from the shared connection, whatever documents are passed.
        /// If that list is null, no document changes. A document whose positive WarehouseId is not
        /// in the list gets a null Warehouse, and ids of 0 or below leave Warehouse untouched.
        /// </summary>
        public  void GetWarehouse(IEnumerable<ClE_Document> vrpDocuments)
        {
            var l_WarehouseList = ClM_Warehouse.LoadWarehouseDictionary(Cl_Connection.Connection);

            if (l_WarehouseList != null)
            {
                foreach (var l_Document in vrpDocuments)
                {
                    if (l_Document.WarehouseId > 0)
                    {
                        l_Document.Warehouse = l_WarehouseList.SingleOrDefault(vrpWarhouse => vrpWarhouse.Id == l_Document.WarehouseId);
                    }
                }
            }
        }

        public  void GetRecipient(ClE_Document vrpDocument)
        {
            this.GetRecipient(new ClE_Document[] { vrpDocument });
        }

        /// <summary>
        /// Applies GetPayer's per-call caching to RecipientId and Recipient; ids of 0 or below
        /// leave Recipient untouched, and a missing recipient is set to null without being cached.
        /// </summary>
        public  void GetRecipient(IEnumerable<ClE_Document> vrpDocuments)
        {
            var l_Customers = new List<elmeTia.Customer.Entity.ClE_Customer>();
            foreach (var l_Document in vrpDocuments)
            {
                elmeTia.Customer.Entity.ClE_Customer l_Recipient = l_Customers.SingleOrDefault(vrlItem => vrlItem.Id == l_Document.RecipientId);
                if (l_Recipient == null)
                {
                    if (l_Document.RecipientId > 0)
                    {
                        l_Recipient = ClM_Customer.LoadCustomer(new elmeTia.Customer.Utilities.Cl_CustomerFilter() { Id = l_Document.RecipientId }).SingleOrDefault();
                        l_Document.Recipient = l_Recipient;
                        if (l_Recipient != null) l_Customers.Add(l_Recipient);
                    }
                }
                else
                {
                    l_Document.Recipient = l_Recipient;
                }
            }
        }

        /// <summary>
        /// Resolves AddressHistoryId into Client through ClM_Customer.LoadAddressHistory, with the
        /// same per-call cache and the same handling of ids of 0 or below and of missing rows as
        /// GetPayer.
        /// </summary>
        public void GetClient(IEnumerable<ClE_Document> vrpDocuments)
        {
            var l_AddresHistory = new List<elmeTia.Customer.Entity.ClE_AddresHistory>();
            foreach (var l_Document in vrpDocuments)
            {
                elmeTia.Customer.Entity.ClE_AddresHistory l_Client = l_AddresHistory.SingleOrDefault(vrlItem => vrlItem.Id == l_Document.AddressHistoryId);
                if (l_Client == null)
                {
                    if (l_Document.AddressHistoryId > 0)
                    {
                        l_Client = ClM_Customer.LoadAddressHistory(l_Document.AddressHistoryId).SingleOrDefault();
                        l_Document.Client = l_Client;
                        if (l_Client != null) l_AddresHistory.Add(l_Client);
                    }
                }
                else
                {
                    l_Document.Client = l_Client;
                }
            }
        }

        /// <summary>
        /// Funkcja ustawia dane dokumentu pobrane z rekordu <see cref="System.Data.SqlClient.SqlDataReader"/>
        /// </summary>
        private static void GetDocumentData(SqlDataReader vrlReader, ClE_Document vrlDocumentSys)
        {
            // A NULL column leaves the property at its existing value, which for a fresh document
            // is the type's default. Every listed column must be present in the procedure's result
            // set, or the reader's indexer throws.
            if (vrlReader["dok_Id"] != DBNull.Value)
            {
                vrlDocumentSys.Id = Convert.ToInt32(vrlReader["dok_Id"]);
            }

            if (vrlReader["dok_Typ"] != DBNull.Value)
            {
                vrlDocumentSys.Type = Convert.ToInt32(vrlReader["dok_Typ"]);
            }

            if (vrlReader["dok_Podtyp"] != DBNull.Value)
            {
                vrlDocumentSys.Subtype = Convert.ToInt32(vrlReader["dok_Podtyp"]);
            }

            if (vrlReader["dok_MagId"] != DBNull.Value)
            {
                vrlDocumentSys.WarehouseId = Convert.ToInt32(vrlReader["dok_MagId"]);
            }

            if (vrlReader["dok_Nr"] != DBNull.Value)
            {
                vrlDocumentSys.Number = Convert.ToInt32(vrlReader["dok_Nr"]);
            }

            if (vrlReader["dok_NrPelny"] != DBNull.Value)
            {
                vrlDocumentSys.FullNumber = Convert.ToString(vrlReader["dok_NrPelny"]);
            }

            // Only the related document's id and full number are copied; nothing here loads that
            // document.
            if (vrlReader["dok_DoDokId"] != DBNull.Value)
            {
                vrlDocumentSys.RelatedDocumentId = Convert.ToInt32(vrlReader["dok_DoDokId"]);
            }

            if (vrlReader["dok_DoDokNrPelny"] != DBNull.Value)
            {
                vrlDocumentSys.RelatedDocumentFullNumber = Convert.ToString(vrlReader["dok_DoDokNrPelny"]);
            }

            if (vrlReader["dok_PlatnikId"] != DBNull.Value)
            {
                // PayerId, RecipientId, WarehouseId and AddressHistoryId set here are what
                // GetPayer, GetRecipient, GetWarehouse and GetClient later resolve.
                vrlDocumentSys.PayerId = Convert.ToInt32(vrlReader["dok_PlatnikId"]);
            }

            if (vrlReader["dok_OdbiorcaId"] != DBNull.Value)
            {
                vrlDocumentSys.RecipientId = Convert.ToInt32(vrlReader["dok_OdbiorcaId"]);
            }

            if (vrlReader["dok_Wystawil"] != DBNull.Value)
            {
                vrlDocumentSys.Issued = Convert.ToString(vrlReader["dok_Wystawil"]);
            }

            if (vrlReader["dok_Odebral"] != DBNull.Value)
            {
                vrlDocumentSys.Received = Convert.ToString(vrlReader["dok_Odebral"]);
            }

            if (vrlReader["dok_WartMag"] != DBNull.Value)
            {
                vrlDocumentSys.WarehouseValue = Convert.ToDecimal(vrlReader["dok_WartMag"]);
            }

            if (vrlReader["dok_WartNetto"] != DBNull.Value)
            {
                vrlDocumentSys.NetValue = Convert.ToDecimal(vrlReader["dok_WartNetto"]);
            }

            if (vrlReader["dok_WartVat"] != DBNull.Value)
            {
                vrlDocumentSys.VATValue = Convert.ToDecimal(vrlReader["dok_WartVat"]);
            }

            if (vrlReader["dok_WartBrutto"] != DBNull.Value)
            {
                vrlDocumentSys.GrossValue = Convert.ToDecimal(vrlReader["dok_WartBrutto"]);
            }

            if (vrlReader["dok_Waluta"] != DBNull.Value)
            {
                vrlDocumentSys.Currency = Convert.ToString(vrlReader["dok_Waluta"]);
            }

            if (vrlReader["dok_Uwagi"] != DBNull.Value)
            {
                vrlDocumentSys.Notes = Convert.ToString(vrlReader["dok_Uwagi"]);
            }

            if (vrlReader["dok_Tytul"] != DBNull.Value)
            {
                vrlDocumentSys.Title = Convert.ToString(vrlReader["dok_Tytul"]);
            }

            if (vrlReader["dok_Status"] != DBNull.Value)
            {
                vrlDocumentSys.Status = Convert.ToInt32(vrlReader["dok_Status"]);
            }
            if (vrlReader["dok_OdbiorcaAdreshId"] != DBNull.Value)
            {
                vrlDocumentSys.AddressHistoryId = Convert.ToInt32(vrlReader["dok_OdbiorcaAdreshId"]);
            }

            if (vrlReader["dok_MscWyst"] != DBNull.Value)
            {
                vrlDocumentSys.City = Convert.ToString(vrlReader["dok_MscWyst"]);
            }

            if (vrlReader["dok_DataWyst"] != DBNull.Value)
            {
                vrlDocumentSys.Date = Convert.ToDateTime(vrlReader["dok_DataWyst"]);
            }
            if (vrlReader["dok_OdbiorcaAdreshId"] != DBNull.Value)
            {
                vrlDocumentSys.AddressHistoryId = Convert.ToInt32(vrlReader["dok_OdbiorcaAdreshId"]);
            }
        }
    }
}
