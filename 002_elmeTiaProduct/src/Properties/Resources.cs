namespace elmeTia.Product.Properties
{
    /// <summary>
    /// Teksty biblioteki produktów.
    /// </summary>
    internal static class Resources
    {
        internal static string LoadingProducts => "Ładowanie produktów...";
    }
}
