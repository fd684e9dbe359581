namespace elmeTia.Utilities.Sphere.Utilities
{
    /// <summary>
    /// Rodzaj dokumentu dodawanego przez Sferę; wartość to typ dokumentu systemu (dok_Typ).
    /// </summary>
    public enum E_SphereDocumentType
    {
        SalesInvoice = 2,
        WarehouseTransfer = 9,
        WarehouseReceipt = 10,
        WarehouseShipment = 11,
        ReceiveNote = 12,
        IssueNote = 13,
        PurchaseOrder = 15,
        SalesOrder = 16,
        BillOfSale = 21,
        NamedBillOfSale = 21,
        /// <summary>Zapotrzebowanie magazynu: typ bez numeru wśród typów systemu, numer poza nimi.</summary>
        WarehouseOrder = 103
    }

    /// <summary>
    /// Podtyp dodawanego dokumentu (dok_Podtyp).
    /// </summary>
    public enum E_SphereDocumentSubtype
    {
        Standard = 0,
        /// <summary>Faktura do paragonu (FS detaliczna).</summary>
        Retail = 4,
        /// <summary>Dokument z VAT (WZ, PZ) lub imienny (paragon).</summary>
        WithVat = 1,
        /// <summary>Częściowa faktura końcowa: podtyp poza tymi, które zna system.</summary>
        PartialFinal = 6
    }
}
