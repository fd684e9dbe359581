namespace elmeTia.Product.Utilities
{
    /// <summary>
    /// Filtr produktów: rodzaj (0 - każdy), cecha (0 - każda) i status stanu według Cl_ProductStatusList
    /// (-1 - każdy); bez kryteriów obejmuje wszystkie produkty (dalsze kryteria dodaje Cl_ProductFilterEx).
    /// </summary>
    public class Cl_ProductFilter
    {
        public int ProductKindId { get; set; }

        public int AttributeId { get; set; }

        public int ProductStatusId { get; set; } = -1;
    }
}
