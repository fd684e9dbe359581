using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InsERT
{
    /// <summary>
    /// Pozycje na dokumencia sprzedaży: Faktury, Paragony, Rachunki/FF, WZ
    /// </summary>
    [Guid("011AE43E-3AE7-4141-8FC9-E514AB51CDB2")]
    [TypeIdentifier]
    [ComImport]
    public interface SuPozycje : _Kolekcja
    {
        /// <summary>
        /// Zwraca element z kolekcji obiektów SuPozycja. Jeżeli parametr jest nieprawidłowy,
        ///     metoda zwróci wartość null.
        /// </summary>
        [IndexerName("Element")]
        [DispId(0)]
        object this[[In] int idx]
        {
            // Returns IDispatch as object; the summary says an invalid index gives null, so check
            // before casting to SuPozycja.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Dodaje nowy element typu SuPozycjaSkrot do kolekcji obiektów.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(61438)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Dodaj([In][Optional][MarshalAs(UnmanagedType.Struct)] object Val);

        /// <summary>
        /// Liczba elementów w kolekcji obiektów.
        /// </summary>
        [DispId(61439)]
        int Liczba
        {
            // Count of elements, suitable as the loop bound for the indexer.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(61439)]
            get;
        }
    }
}
