/*
 * Reads single prices from SQL Server stored procedures and lists the price calculations this back
 * end offers. Each Get method names the procedure after the integer value of E_PriceType and binds
 * the product id, plus a customer id and a currency id where needed. It then seeds a money
 * InputOutput parameter with 0, runs the command on the shared Cl_Connection.Connection and
 * converts the returned value to decimal. Plain and customer prices come back in @Cena, currency
 * prices in @CenaWaluta. GetPricesList yields the price objects that Cl_PriceFactory searches by
 * Guid.
 */
using elmeTia.Product.Price.Interface;
using elmeTia.Product.Price.Utilities;
using elmeTia.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace elmeTia.Product.Price.Business
{
    internal class Cl_SubiektNavireoPriceManager
    {
        public decimal GetPrice(E_PriceType vrpPriceType, int vrpProductId)
        {
            decimal vrlResult = default(decimal);

            // The procedure name comes from the enum's underlying number: a type whose value is 3
            // runs spSub_CenyPoziom_3. That procedure must declare every parameter sent below, or
            // SQL Server rejects the call.
            SqlCommand cmd = new SqlCommand($"spSub_CenyPoziom_{Convert.ToInt32(vrpPriceType)}");
            try
            {
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prTowId = new SqlParameter("@TowId", SqlDbType.Int);
                prTowId.Direction = ParameterDirection.Input;

                SqlParameter prPrice = new SqlParameter("@Cena", SqlDbType.Money);
                // InputOutput lets the procedure overwrite the value seeded below. If it never
                // assigns @Cena, the seeded 0 comes back as the price.
                prPrice.Direction = ParameterDirection.InputOutput;

                cmd.Parameters.Add(prTowId);
                cmd.Parameters.Add(prPrice);

                // The shared connection must already be open, because the command never opens it.
                // Disposing the command later leaves the connection untouched.
                cmd.Connection = Cl_Connection.Connection;

                prTowId.Value = vrpProductId;
                prPrice.Value = 0;

                cmd.ExecuteNonQuery();

                // Convert.ToDecimal throws InvalidCastException if the procedure sets the output
                // to NULL, which arrives as DBNull.
                vrlResult = Convert.ToDecimal(prPrice.Value);
            }
            finally
            {
                // Disposes only the command, even when ExecuteNonQuery throws; the exception still
                // reaches the caller.
                cmd.Dispose();
            }

            return vrlResult;
        }

        public decimal GetCustomerPrice(E_PriceType vrpPriceType, int vrpProductId, int vrpCustomerId)
        {
            decimal vrlResult = default(decimal);

            SqlCommand cmd = new SqlCommand($"spSub_CenyPoziom_{Convert.ToInt32(vrpPriceType)}");
            try
            {
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prTowId = new SqlParameter("@TowId", SqlDbType.Int);
                prTowId.Direction = ParameterDirection.Input;

                SqlParameter prKhId = new SqlParameter("@KhId", SqlDbType.Int);
                prKhId.Direction = ParameterDirection.Input;

                SqlParameter prPrice = new SqlParameter("@Cena", SqlDbType.Money);
                prPrice.Direction = ParameterDirection.InputOutput;

                cmd.Parameters.Add(prTowId);
                cmd.Parameters.Add(prKhId);
                cmd.Parameters.Add(prPrice);

                cmd.Connection = Cl_Connection.Connection;

                prTowId.Value = vrpProductId;
                prKhId.Value = vrpCustomerId;
                prPrice.Value = 0;

                cmd.ExecuteNonQuery();

                vrlResult = Convert.ToDecimal(prPrice.Value);
            }
            finally
            {
                cmd.Dispose();
            }

            return vrlResult;
        }

        public decimal GetPriceInCurrency(E_PriceType vrpPriceType, int vrpProductId, int vrpCurrencyId)
        {

            decimal vrlResult = default(decimal);

            SqlCommand cmd = new SqlCommand($"spSub_CenyPoziom_{Convert.ToInt32(vrpPriceType)}");
            try
            {
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prTowId = new SqlParameter("@TowId", SqlDbType.Int);
                prTowId.Direction = ParameterDirection.Input;

                SqlParameter prCrwId = new SqlParameter("@Waluta", SqlDbType.Int);
                prCrwId.Direction = ParameterDirection.Input;

                SqlParameter prPriceCr = new SqlParameter("@CenaWaluta", SqlDbType.Money);
                prPriceCr.Direction = ParameterDirection.InputOutput;

                cmd.Parameters.Add(prTowId);
                cmd.Parameters.Add(prCrwId);
                cmd.Parameters.Add(prPriceCr);

                cmd.Connection = Cl_Connection.Connection;

                prTowId.Value = vrpProductId;
                prCrwId.Value = vrpCurrencyId;
                prPriceCr.Value = 0;

                cmd.ExecuteNonQuery();

                vrlResult = Convert.ToDecimal(prPriceCr.Value);
            }
            finally
            {
                cmd.Dispose();
            }

            return vrlResult;
        }

        public decimal GetCustomerPriceInCurrency(E_PriceType vrpPriceType, int vrpProductId, int vrpCustomerId, int vrpCurrencyId)
        {
            decimal vrlResult = default(decimal);

            SqlCommand cmd = new SqlCommand($"spSub_CenyPoziom_{Convert.ToInt32(vrpPriceType)}");
            try
            {
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prTowId = new SqlParameter("@TowId", SqlDbType.Int);
                prTowId.Direction = ParameterDirection.Input;

                SqlParameter prKhId = new SqlParameter("@KhId", SqlDbType.Int);
                prKhId.Direction = ParameterDirection.Input;

                SqlParameter prCrwId = new SqlParameter("@Waluta", SqlDbType.Int);
                prCrwId.Direction = ParameterDirection.Input;

                SqlParameter prPriceCr = new SqlParameter("@CenaWaluta", SqlDbType.Money);
                prPriceCr.Direction = ParameterDirection.InputOutput;

                cmd.Parameters.Add(prTowId);
                cmd.Parameters.Add(prKhId);
                cmd.Parameters.Add(prCrwId);
                cmd.Parameters.Add(prPriceCr);

                cmd.Connection = Cl_Connection.Connection;

                prTowId.Value = vrpProductId;
                prKhId.Value = vrpCustomerId;
                prCrwId.Value = vrpCurrencyId;
                prPriceCr.Value = 0;

                cmd.ExecuteNonQuery();

                vrlResult = Convert.ToDecimal(prPriceCr.Value);
            }
            finally
            {
                cmd.Dispose();
            }

            return vrlResult;
        }

        /// <summary>
        /// This lazy iterator yields twenty-three new objects in this fixed order on every
        /// enumeration, so state set on one object, such as a currency, never carries over.
        /// Currency prices are built with their parameterless constructor and start without a
        /// currency. Each Guid must be unique, or the factory's SingleOrDefault lookup throws.
        /// </summary>
        public IEnumerable<I_PriceCalculation> GetPricesList()
        {
            yield return new Cl_ArithmeticalAveragePriceFromExistingDeliveries();
            yield return new Cl_BasePrice();
            yield return new Cl_LatestCustomerDeliveryPrice();
            yield return new Cl_LatestCustomerDeliveryPriceInCurrency();
            yield return new Cl_LatestCustomerPurchasePrice();
            yield return new Cl_LatestCustomerPurchasePriceInCurrency();
            yield return new Cl_LatestCustomerSalePrice();
            yield return new Cl_LatestCustomerSalePriceInCurrency();
            yield return new Cl_LatestCustomerSalePriceWithDiscount();
            yield return new Cl_LatestDeliveryPrice();
            yield return new Cl_LatestDeliveryPriceInCurrency();
            yield return new Cl_LatestPurchasePrice();
            yield return new Cl_LatestPurchasePriceInCurrency();
            yield return new Cl_LatestReceiptPrice();
            yield return new Cl_LatestSalePrice();
            yield return new Cl_LatestSalePriceInCurrency();
            yield return new Cl_MaximumDeliveryPrice();
            yield return new Cl_MaximumPriceFromExistingDeliveries();
            yield return new Cl_MinimumDeliveryPrice();
            yield return new Cl_MinimumPriceFromExistingDeliveries();
            yield return new Cl_NewestExistingDeliveryPrice();
            yield return new Cl_OldestExistingDeliveryPrice();
            yield return new Cl_WeightedAveragePriceFromExistingDeliveries();

        }
    }
}
