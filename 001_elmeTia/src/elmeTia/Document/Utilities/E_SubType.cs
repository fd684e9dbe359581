namespace elmeTia.Document.Utilities
{
    public enum E_SubType
    {
        /// <summary>
        /// 0 means no subtype and is the default for an unset field.
        /// </summary>
        No = 0,
        /// <summary>
        /// Wewnętrz mag. sp. a.
        /// </summary>
        A = 1,

        /// <summary>
        /// Wewnętrz mag. sp. b.
        /// </summary>
        V = 2,

        /// <summary>
        /// Wewnętrz mag. sp. c.
        /// </summary>
        K = 3,

        // Subtypes of a sales invoice (FS).
        RetailInvoice = 4,
        CollectiveInvoice = 5,
        /// <summary>
        /// Faktura zaliczkowa końcowa (FSzk): podtyp poza tymi, które zna system.
        /// </summary>
        FinalAdvanceInvoice = 7
    }
}
