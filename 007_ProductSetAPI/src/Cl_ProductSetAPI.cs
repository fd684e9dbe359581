/*
 * Decides whether a document line's product is a virtual set that must be split into its
 * components, and if so prices each component for that line. ProductSetComponentContainerGet first
 * reads the line's recipe bond rows and then the recipe's components. It scales each component's
 * quantity by the ratio of line quantity to recipe quantity, and prices the component through
 * GetComponentPrice, which may call Cl_PriceManager. Each database read opens its own connection
 * from the passed connection string and closes it in a finally block, so no connection or state is
 * shared between calls. Nothing is written back: the caller only receives a flag and computed
 * values.
 */
namespace ProductSet.API
{
    using ProductSet.API.Price;
    using ProductSet.API.ProductSetComponentAPI;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;

    /// <summary>
    /// Implements I_ProductSetAPI without any fields; every method takes the connection string as
    /// an argument, so one instance can be reused across calls.
    /// </summary>
    public class Cl_ProductSetAPI : I_ProductSetAPI
    {
        /// <summary>
        /// obsługa dekompletacji kompletu wirtualnego
        /// wywoływana w procesie zapisu pozycji dokumentu
        /// jeżeli podmiot powiązany z pozycją dokumentu jest kompletem wirtualnym
        /// </summary>
        /// <param name="vrpConnectionString">
        ///  - connection string
        /// </param>
        /// <param name="vrpDocumentLineId">
        ///  - dokument_line.dl_Id
        /// </param>
        public Cl_ProductSetComponentAPIContainer ProductSetComponentContainerGet(string vrpConnectionString, int vrpDocumentLineId)
        {
            // The container starts with a null list, and only the single success path below
            // assigns SetComponentQuantityList, so callers must test VirtualSetDecompletation
            // before reading the list.
            Cl_ProductSetComponentAPIContainer productSetComponentContainerOutput = new Cl_ProductSetComponentAPIContainer();
            IEnumerable<Cl_DocumentLineRecipeBondContainer> documentLineRecipeBondList = this.GetDocLineRecipeBondList(vrpConnectionString, vrpDocumentLineId);

            // Decompletion needs exactly one bond row; zero rows or several rows both fall through
            // to false.
            if (documentLineRecipeBondList.Count() == 1)
            {
                Cl_DocumentLineRecipeBondContainer docLineRecipeBond = documentLineRecipeBondList.First();
                // SetType 2 is Virtual; a real set (1), or a NULL column read as 0, is not
                // decomposed.
                if (docLineRecipeBond.SetType == (short)E_SetType.Virtual)
                {
                    IEnumerable<ClE_SetComponentAPI> setComponentAPIList = GetSetComponentAPIList(vrpConnectionString, docLineRecipeBond.RecipeId);
                    // A virtual set whose recipe returns no component rows yields false rather
                    // than an empty list.
                    if (setComponentAPIList.Any())
                    {
                        productSetComponentContainerOutput.VirtualSetDecompletation = true;
                        // Quantities and prices are computed only here, after both reads have
                        // succeeded; any exception from the pricing calls propagates to the
                        // caller.
                        productSetComponentContainerOutput.SetComponentQuantityList = this.GetSetComponentQuantityList(docLineRecipeBond, setComponentAPIList, vrpConnectionString);
                    }
                    else productSetComponentContainerOutput.VirtualSetDecompletation = false;
                }
                else productSetComponentContainerOutput.VirtualSetDecompletation = false;
            }
            else productSetComponentContainerOutput.VirtualSetDecompletation = false;

            return productSetComponentContainerOutput;
        }
        
        /// <summary>
        /// Runs sp_prd_DocumentLineRecipeBondGet for one document line and maps every returned row
        /// into a container; a column that comes back NULL leaves its property at the default (0 or
        /// null).
        /// </summary>
        private IEnumerable<Cl_DocumentLineRecipeBondContainer> GetDocLineRecipeBondList(string vrpConnectionString, int vrpDocumentLineId)
        {
            List<Cl_DocumentLineRecipeBondContainer> documentLineRecipeBondListOutput = new List<Cl_DocumentLineRecipeBondContainer>();

            SqlCommand sqlCommand = new SqlCommand("sp_prd_DocumentLineRecipeBondGet");
            sqlCommand.CommandType = CommandType.StoredProcedure;

            SqlParameter sqlParameter_DocumentLineID = new SqlParameter("@dlr_dl_Id", SqlDbType.Int);
            sqlParameter_DocumentLineID.Direction = ParameterDirection.Input;

            sqlCommand.Connection = new SqlConnection(vrpConnectionString);
            // The connection is opened before the try, so a failed Open throws straight out
            // without reaching the finally.
            sqlCommand.Connection.Open();
            sqlCommand.Parameters.Add(sqlParameter_DocumentLineID);
            try
            {
                sqlParameter_DocumentLineID.Value = vrpDocumentLineId;

                using (SqlDataReader sqlDataReader = sqlCommand.ExecuteReader())
                {
                    while (sqlDataReader.Read())
                    {
                        Cl_DocumentLineRecipeBondContainer documentLineRecipeBond = new Cl_DocumentLineRecipeBondContainer();

                        if (sqlDataReader["DocLineId"] != DBNull.Value) documentLineRecipeBond.DocLineId = Convert.ToInt32(sqlDataReader["DocLineId"]);

                        if (sqlDataReader["SystemProductId"] != DBNull.Value) documentLineRecipeBond.SystemProductId = Convert.ToInt32(sqlDataReader["SystemProductId"]);

                        if (sqlDataReader["DocumentLineQuantity"] != DBNull.Value) documentLineRecipeBond.DocumentLineQuantity = Convert.ToDecimal(sqlDataReader["DocumentLineQuantity"]);

                        if (sqlDataReader["DocumentLineUoM"] != DBNull.Value) documentLineRecipeBond.DocumentLineUoM = sqlDataReader["DocumentLineUoM"].ToString();

                        if (sqlDataReader["RecipeId"] != DBNull.Value) documentLineRecipeBond.RecipeId = Convert.ToInt32(sqlDataReader["RecipeId"]);

                        if (sqlDataReader["RecipeQuantity"] != DBNull.Value) documentLineRecipeBond.RecipeQuantity = Convert.ToDecimal(sqlDataReader["RecipeQuantity"]);

                        if (sqlDataReader["SetType"] != DBNull.Value) documentLineRecipeBond.SetType = Convert.ToInt16(sqlDataReader["SetType"]);

                        if (sqlDataReader["SetSystemProductId"] != DBNull.Value) documentLineRecipeBond.SetSystemProductId = Convert.ToInt32(sqlDataReader["SetSystemProductId"]);

                        documentLineRecipeBondListOutput.Add(documentLineRecipeBond);
                    }
                    sqlDataReader.Close();
                }
            }
            finally
            {
                // Runs both on success and on any exception from the reader, so the connection
                // opened above is closed either way.
                sqlCommand.Connection.Close();
            }

            return documentLineRecipeBondListOutput;
        }

        /// <summary>
        /// Same read pattern as GetDocLineRecipeBondList, but returns every component row of one
        /// recipe through sp_prd_ProductSetComponentAPIGet; a NULL PriceType column becomes 0 here
        /// and later makes GetComponentPrice throw.
        /// </summary>
        private IEnumerable<ClE_SetComponentAPI> GetSetComponentAPIList(string vrpConnectionString, int vrpRecipeId)
        {
            List<ClE_SetComponentAPI> setComponentAPIListOutput = new List<ClE_SetComponentAPI>();

            SqlCommand sqlCommand = new SqlCommand("sp_prd_ProductSetComponentAPIGet");
            sqlCommand.CommandType = CommandType.StoredProcedure;

            SqlParameter sqlParameter_RecipeID = new SqlParameter("@psc_psr_id", SqlDbType.Int);
            sqlParameter_RecipeID.Direction = ParameterDirection.Input;

            sqlCommand.Connection = new SqlConnection(vrpConnectionString);
            sqlCommand.Connection.Open();
            sqlCommand.Parameters.Add(sqlParameter_RecipeID);
            try
            {
                sqlParameter_RecipeID.Value = vrpRecipeId;

                using (SqlDataReader sqlDataReader = sqlCommand.ExecuteReader())
                {
                    while (sqlDataReader.Read())
                    {
                        ClE_SetComponentAPI setComponentAPI = new ClE_SetComponentAPI();

                        if (sqlDataReader["Id"] != DBNull.Value) setComponentAPI.Id = Convert.ToInt32(sqlDataReader["Id"]);

                        if (sqlDataReader["RecipeId"] != DBNull.Value) setComponentAPI.RecipeId = Convert.ToInt32(sqlDataReader["RecipeId"]);

                        if (sqlDataReader["SystemProductId"] != DBNull.Value) setComponentAPI.SystemProductId = Convert.ToInt32(sqlDataReader["SystemProductId"]);

                        if (sqlDataReader["WarId"] != DBNull.Value) setComponentAPI.WarId = Convert.ToInt32(sqlDataReader["WarId"]);

                        if (sqlDataReader["UoMId"] != DBNull.Value) setComponentAPI.UoMId = Convert.ToInt32(sqlDataReader["UoMId"]);

                        if (sqlDataReader["UoM"] != DBNull.Value) setComponentAPI.UoM = sqlDataReader["UoM"].ToString();

                        if (sqlDataReader["UoMCur"] != DBNull.Value) setComponentAPI.UoMCur = Convert.ToDecimal(sqlDataReader["UoMCur"]);

                        if (sqlDataReader["QuanType"] != DBNull.Value) setComponentAPI.QuanType = Convert.ToInt16(sqlDataReader["QuanType"]);

                        if (sqlDataReader["Quantity"] != DBNull.Value) setComponentAPI.Quantity = Convert.ToDecimal(sqlDataReader["Quantity"]);

                        if (sqlDataReader["PriceType"] != DBNull.Value) setComponentAPI.PriceType = Convert.ToInt16(sqlDataReader["PriceType"]);

                        if (sqlDataReader["PriceLevel"] != DBNull.Value) setComponentAPI.PriceLevel = sqlDataReader["PriceLevel"].ToString();

                        // PriceValue is used only when PriceType is OwnPrice, and PriceLevel only
                        // when PriceType is PriceLevel.
                        if (sqlDataReader["PriceValue"] != DBNull.Value) setComponentAPI.PriceValue = Convert.ToDecimal(sqlDataReader["PriceValue"]);

                        if (sqlDataReader["VatRate"] != DBNull.Value) setComponentAPI.VatRate = Convert.ToDecimal(sqlDataReader["VatRate"]);

                        setComponentAPIListOutput.Add(setComponentAPI);
                    }
                    sqlDataReader.Close();
                }
            }
            finally
            {
                sqlCommand.Connection.Close();
            }

            return setComponentAPIListOutput;
        }

        /// <summary>
        /// Builds one output row per component, in the order the components were read, and ties
        /// each row to the document line id.
        /// </summary>
        private IEnumerable<ClE_SetComponentDocumentLineBondAPI> GetSetComponentQuantityList(Cl_DocumentLineRecipeBondContainer vrpDocLineRecipeBond, IEnumerable<ClE_SetComponentAPI> vrpSetComponentAPIList, string vrpConnectionString)
        {
            List<ClE_SetComponentDocumentLineBondAPI> setComponentDocumentLineBondAPIListOutput = new List<ClE_SetComponentDocumentLineBondAPI>();
            // The recipe's scale factor: line quantity 6 on a recipe for 2 gives 3. A recipe
            // quantity of 0, including a NULL read as 0, throws DivideByZeroException.
            decimal vrlQuantityFactor = vrpDocLineRecipeBond.DocumentLineQuantity / vrpDocLineRecipeBond.RecipeQuantity;

            foreach (ClE_SetComponentAPI setComponentAPI in vrpSetComponentAPIList)
            {
                ClE_SetComponentDocumentLineBondAPI setComponentDocumentLineBondAPI = new ClE_SetComponentDocumentLineBondAPI();
                setComponentDocumentLineBondAPI.DocumentLineId = vrpDocLineRecipeBond.DocLineId;
                setComponentDocumentLineBondAPI.SystemProductId = setComponentAPI.SystemProductId;
                // Example: a component quantity of 4 with a factor of 3 gives 12 units on this
                // line.
                setComponentDocumentLineBondAPI.Quantity = setComponentAPI.Quantity * vrlQuantityFactor;
                setComponentDocumentLineBondAPI.UoM = setComponentAPI.UoM;
                // Unit price times the scaled quantity, with no rounding: a unit price of 2.50 on
                // 12 units gives a net value of 30. GetComponentPrice runs once per component and
                // may open a database connection each time.
                setComponentDocumentLineBondAPI.NetValue = GetComponentPrice(setComponentAPI, vrpConnectionString) * setComponentAPI.Quantity * vrlQuantityFactor;
                // VatRate is a percentage: net 30 with VatRate 23 gives 30 + 30 × 0.23 = 36.90,
                // and a rate of 0 makes gross equal net.
                setComponentDocumentLineBondAPI.GrossValue = setComponentDocumentLineBondAPI.NetValue + (setComponentDocumentLineBondAPI.NetValue * (setComponentAPI.VatRate / 100));

                setComponentDocumentLineBondAPIListOutput.Add(setComponentDocumentLineBondAPI);
            }

            return setComponentDocumentLineBondAPIListOutput;
        }


        /// <summary>
        /// Returns a component's unit price, taken either from a named price level looked up in the
        /// database or from the component's own stored value.
        /// </summary>
        private decimal GetComponentPrice(ClE_SetComponentAPI vrpSetComponent, string vrpConnectionString)
        {
            decimal price;
            price = 0;

            // Casting the short does not validate it, so any value other than 1 or 2 reaches the
            // default branch.
            switch ((E_PriceType)vrpSetComponent.PriceType)
            {
                case E_PriceType.PriceLevel:
                    Cl_PriceLevelGuidDictionary priceLevelGuidDictionary = new Cl_PriceLevelGuidDictionary();

                    // The level name is matched case-insensitively against the dictionary's string
                    // values; a name with no match leaves the price at 0 instead of throwing.
                    if (priceLevelGuidDictionary.PriceLevelGuidDictionary.Any(p => p.Value.ToLower() == vrpSetComponent.PriceLevel.ToLower()))
                    {
                        // After the Any check, Single cannot find zero matches here; it would
                        // throw only if two entries shared the same value.
                        E_PriceLevel vrlPriceLevel = priceLevelGuidDictionary.PriceLevelGuidDictionary.Single(p => p.Value.ToLower() == vrpSetComponent.PriceLevel.ToLower()).Key;

                        Cl_PriceManager priceManager = new Cl_PriceManager();
                        price = priceManager.GetPrice(vrlPriceLevel, vrpSetComponent.SystemProductId, vrpConnectionString);
                    }

                    break;

                case E_PriceType.OwnPrice:
                    price = vrpSetComponent.PriceValue;
                    break;

                default:
                    // Any other price type, including 0 from a NULL column, aborts the whole
                    // computation with an ArgumentException.
                    throw new ArgumentException("Błędny typ ceny");
            }

            return price;
        }

        #region Enums

        /// <summary>
        /// Numeric values compared with the SetType column; this class tests only for Virtual.
        /// </summary>
        private enum E_SetType
        {
            Real = 1,
            Virtual = 2
        }

        #endregion Enums
    }
}
