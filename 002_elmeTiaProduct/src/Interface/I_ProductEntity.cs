namespace elmeTia.Product.Interface
{
    /// <summary>
    /// Encja produktu.
    /// </summary>
    public interface I_ProductEntity
    {
    }
}
