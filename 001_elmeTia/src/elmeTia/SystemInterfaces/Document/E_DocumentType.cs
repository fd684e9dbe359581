namespace elmeTia.SystemInterfaces.Document
{
    /// <summary>
    /// Typ dokumentu systemu, rzutowany z SuDokument.Typ (numeracja jak elmeTia.Document.Utilities.E_Type).
    /// </summary>
    public enum E_DocumentType
    {
        /// <summary>Faktura sprzedaży (FS).</summary>
        Invoice = 2,
        /// <summary>Przesunięcie międzymagazynowe (MM).</summary>
        WM = 9,
        /// <summary>Korekta faktury sprzedaży (KFS): pozycje są pozycjami korekty.</summary>
        B2BKorekta = 6,
        // Correction kinds of other systems, with no type number in this one.
        B2BZaliczkowa = -1,
        B2BSprzedaży = -2
    }

    /// <summary>
    /// Podtyp dokumentu systemu, rzutowany z SuDokument.Podtyp.
    /// </summary>
    public enum E_DocumentSubtype
    {
    }

    /// <summary>
    /// Status dokumentu systemu (mapowany na SubiektDokumentStatusEnum).
    /// </summary>
    public enum E_DocumentStatus
    {
        Invoked,
        Deffered,
        Completed,
        Reserved,
        WithoutReservation,
        Withdrawn,
        InvokedOn
    }
}
