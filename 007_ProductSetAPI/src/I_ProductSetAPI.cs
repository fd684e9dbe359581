namespace ProductSet.API
{
    using ProductSet.API.ProductSetComponentAPI;

    /// <summary>
    /// interface implemented API external call wrapper
    /// </summary>
    public interface I_ProductSetAPI
    {
        /// <summary>
        /// Entry point for external callers, taking a connection string and a document line id.
        /// </summary>
        Cl_ProductSetComponentAPIContainer ProductSetComponentContainerGet(string vrpConnectionString, int vrpDocumentLineId);
    }
}
