using System.Runtime.InteropServices;

namespace InsERT
{
    /// <summary>
    /// Typ pliku wyjściowego do zapisania dokumentu
    /// </summary>
    [TypeIdentifier("F1E91071-83CC-4766-90BA-E038B005ACE5", "InsERT.TypPlikuEnum")]
    public enum TypPlikuEnum
    {
        /// <summary>
        /// Plik PDF
        /// </summary>
        gtaTypPlikuPDF,
        /// <summary>
        /// Plik tekstowy
        /// </summary>
        gtaTypPlikuTekstowy,
        /// <summary>
        /// Plik tekstowy z numerami stron
        /// </summary>
        gtaTypPlikuTekstowyZNumeracjaStron
    }

}
