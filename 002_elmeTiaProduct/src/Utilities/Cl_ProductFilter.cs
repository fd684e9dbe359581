namespace elmeTia.Product.Utilities
{
    /// <summary>
    /// Filtr produktów; bez kryteriów obejmuje wszystkie produkty (kryteria dodaje Cl_ProductFilterEx).
    /// </summary>
    public class Cl_ProductFilter
    {
    }
}
