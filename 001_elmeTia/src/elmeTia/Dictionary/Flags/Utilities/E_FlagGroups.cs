namespace elmeTia.Dictionary.Flags.Utilities
{
    /// <summary>
    /// Grupy flag (rodzaje dokumentów, na których flagi są ustawiane); wartość to identyfikator grupy.
    /// </summary>
    public enum E_FlagGroups
    {
        PurchaseOrder = 1,
        Order = 2,
        Invoices = 3,
        WarehouseShipments = 4,
        BillOfSale = 5,
        Receipts = 6,
        WarehouseDocuments = 7
    }
}
