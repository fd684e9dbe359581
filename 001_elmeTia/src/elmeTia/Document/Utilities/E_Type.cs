/*
 * Document types with their numeric system codes and Polish labels, plus alias names mapped onto
 * those codes and three module-only kinds numbered from 100.
 */
using System.ComponentModel;

namespace elmeTia.Document.Utilities
{
    public enum E_Type
    {
        /// <summary>
        /// NoType is 0, the enum's default value, and has an empty label.
        /// </summary>
        [Description("")]
        NoType = 0,

        [Description("Faktura")]
        FZ = 1,

        [Description("Faktura VAT")]
        FS = 2,

        [Description("Korekta Fakt.VAT Zakupu")]
        KFZ = 5,

        [Description("Korekta Fakt.VAT Sprzed.")]
        KFS = 6,

        [Description("Zmiana magazynu")]
        MM = 9,

        [Description("Przyjęcie z zewnątrz (PZ)")]
        PZ = 10,

        [Description("Wydanie na zewnątrz (WZ)")]
        WZ = 11,

        [Description("Przyjęcie wewnętrzne (PW)")]
        PW = 12,

        [Description("Rozchód wewnętrzny (RW)")]
        RW = 13,

        [Description("Zwrot wewnętrzny (ZW)")]
        ZW = 14,

        [Description("Zamówienie od dostawcy (ZD)")]
        ZD = 15,

        [Description("Zamówienie od klienta (ZK)")]
        ZK = 16,

        [Description("Paragon")]
        PA = 21,

        [Description("Inwentaryzacja")]
        IW = 29,

        [Description("Zapytanie o dostawę (ZM)")]
        ZM = 72,

        // The names the completion module uses for the same system types.
        SalesInvoice = FS,
        /// <summary>
        /// These aliases share the value 2 with FS, so ToString and Enum.GetName may return any of
        /// the equal names, and the aliases carry no Description of their own.
        /// </summary>
        Invoice = FS,
        /// <summary>
        /// This is not E_SubType.RetailInvoice, which is the subtype value 4; here the name only
        /// maps to FS.
        /// </summary>
        RetailInvoice = FS,
        WarehouseTransfer = MM,
        WarehouseShipment = WZ,
        WayBill = WZ,
        GoodIssueNote = RW,
        SalesOrder = ZK,
        OrderRealization = ZK,
        Receipt = PA,

        // Kinds of the completion module with no system type; numbers apart from the system's.
        ServiceNote = 100,
        MrdPackage = 101,
        GoodsIssueExtendedDocument = 102
    }
}
