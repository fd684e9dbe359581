/*
 * Plain data carriers passed between the recipe reads and the priced result. ClE_SetComponentAPI
 * and Cl_DocumentLineRecipeBondContainer hold rows read from the database,
 * ClE_SetComponentDocumentLineBondAPI holds one computed component line, and
 * Cl_ProductSetComponentAPIContainer wraps the result. Properties whose columns came back NULL
 * keep their type defaults.
 */
namespace ProductSet.API.ProductSetComponentAPI
{
    using System.Collections.Generic;

    public class ClE_SetComponentAPI
    {
        public int Id { get; set; }
        public int RecipeId { get; set; }
        public int SystemProductId { get; set; }
        public int WarId { get; set; }
        public int UoMId { get; set; }
        public string UoM { get; set; }
        public decimal UoMCur { get; set; }
        public short QuanType { get; set; }
        public decimal Quantity { get; set; }
        public short PriceType { get; set; }
        public string PriceLevel { get; set; }
        public decimal PriceValue { get; set; }
        public decimal VatRate { get; set; }
    }

    public class ClE_SetComponentDocumentLineBondAPI
    {
        public int DocumentLineId { get; set; }
        public int SystemProductId { get; set; }
        public decimal Quantity { get; set; }
        public string UoM { get; set; }
        public decimal NetValue { get; set; }
        public decimal GrossValue { get; set; }
    }

    public class Cl_DocumentLineRecipeBondContainer
    {
        public int DocLineId { get; set; }
        public int SystemProductId { get; set; }
        public decimal DocumentLineQuantity { get; set; }
        public string DocumentLineUoM { get; set; }
        public int RecipeId { get; set; }
        /// <summary>
        /// Divisor of the quantity factor, so a value of 0 makes the component calculation throw.
        /// </summary>
        public decimal RecipeQuantity { get; set; }
        /// <summary>
        /// Compared with 2 (Virtual) to decide whether the line is decomposed.
        /// </summary>
        public short SetType { get; set; }
        public int SetSystemProductId { get; set; }
    }

    public class Cl_ProductSetComponentAPIContainer
    {
        public bool VirtualSetDecompletation { get; set; }
        /// <summary>
        /// Stays null unless VirtualSetDecompletation is true.
        /// </summary>
        public IEnumerable<ClE_SetComponentDocumentLineBondAPI> SetComponentQuantityList { get; set; }
    }
}
