using System.Runtime.InteropServices;

namespace InsERT
{
    /// <summary>
    /// Stan dokumentu
    /// </summary>
    [TypeIdentifier("F1E91071-83CC-4766-90BA-E038B005ACE5", "InsERT.SubiektDokumentStatusEnum")]
    public enum SubiektDokumentStatusEnum
    {
        /// <summary>
        /// Wycofanie dokumentu
        /// </summary>
        gtaSubiektDokumentStatusWycofany = 0,
        /// <summary>
        /// Wywołanie dokumentu
        /// </summary>
        gtaSubiektDokumentStatusWywolany = 1,
        /// <summary>
        /// Anulowanie dokumentu
        /// </summary>
        gtaSubiektDokumentStatusAnulowany = 2,
        /// <summary>
        /// Odłożenie dokumentu na później
        /// </summary>
        gtaSubiektDokumentStatusOdlozony = 3,
        /// <summary>
        /// Wywołanie na podstawie dokumentu
        /// </summary>
        gtaSubiektDokumentStatusWywolanyNa = 4,
        /// <summary>
        /// Status zamówienia niezrealizowanego
        /// </summary>
        gtaSubiektDokumentStatusZamNiezr = 5,
        /// <summary>
        /// Status zamówienia bez rezerwacji
        /// </summary>
        gtaSubiektDokumentStatusBezRezerwacji = 6,
        /// <summary>
        /// Status zamówienia zarezerwowanego
        /// </summary>
        gtaSubiektDokumentStatusZarezerwowany = 7,
        /// <summary>
        /// Status zamówienia zrealizowanego
        /// </summary>
        gtaSubiektDokumentStatusZrealizowany = 8,
    }
}
