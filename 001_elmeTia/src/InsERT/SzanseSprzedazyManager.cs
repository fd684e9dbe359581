using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace InsERT
{
    /// <summary>
    /// Menadżer Szans Sprzedaży
    /// </summary>
    [Guid("70D9B0C4-5E7C-4539-8C68-5DC859D5F1CB")]
    [TypeIdentifier]
    [ComImport]
    public interface SzanseSprzedazyManager : _GTA
    {
        /// <summary>
        /// Wczytuje szansę sprzedaży
        /// </summary>
        /// <param name="Id">Identyfikator szansy sprzedaży</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(102)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SzansaSprzedazy WczytajSzanse([In][MarshalAs(UnmanagedType.Struct)] object Id);

        /// <summary>
        /// Tworzy nowy obiekt szansy sprzedaży
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(104)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SzansaSprzedazy DodajSzanse();
    }
}
