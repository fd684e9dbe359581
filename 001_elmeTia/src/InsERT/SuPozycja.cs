/*
 * Declares one line item of a document as a COM interface, so .NET code can read and change the
 * line through the host's automation objects. Every accessor is an InternalCall with no body: each
 * get or set is forwarded over COM to the implementing object, which identifies it by its DispId.
 * Most values cross as VARIANTs exposed as object, and the caller has to convert them. Lp,
 * TowarId, Id and UslugaJednorazowa have only getters. ComImport with TypeIdentifier matches the
 * type by its Guid, so the Guid must stay as it is.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace InsERT
{
    /// <summary>
    /// Pozycja na fakturze
    /// </summary>
    [Guid("330C70E2-411B-4D35-81C6-EBCA9BB49A03")]
    [TypeIdentifier]
    [ComImport]
    public interface SuPozycja : _GTA
    {
        /// <summary>
        /// Numer pozycji (tylko do odczytu)
        /// </summary>
        [DispId(101)]
        object Lp
        {
            // With no setter, the line number can only be read here, and the VARIANT comes back as
            // an object that still has to be converted.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(101)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }

        /// <summary>
        /// Identyfikator towaru (tylko do odczytu)
        /// </summary>
        [DispId(102)]
        object TowarId
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(102)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }

        /// <summary>
        /// Ilość sprzedana
        /// </summary>
        [DispId(110)]
        object IloscJm
        {
            // An unboxing cast such as (decimal)IloscJm throws InvalidCastException unless the
            // VARIANT held exactly that type, while Convert.ToDecimal accepts any numeric VARIANT
            // type.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(110)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            // [In] plus MarshalAs Struct packs the assigned .NET value into a VARIANT sent one way
            // only, and assigning null sends an empty VARIANT.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(110)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Jednostka miary
        /// </summary>
        [DispId(111)]
        object Jm
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(111)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(111)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Cena netto przed rabatem
        /// </summary>
        [DispId(113)]
        object CenaNettoPrzedRabatem
        {
            // The price also travels as a VARIANT, so the same conversion rule as for IloscJm
            // applies when reading it.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(113)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(113)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Rabat w procentach
        /// </summary>
        [DispId(115)]
        object RabatProcent
        {
            // The percentage is a VARIANT too, and the interface declares no range for it, so any
            // bounds check has to happen outside this interface.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(115)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(115)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Identyfikator stawki VAT
        /// </summary>
        [DispId(117)]
        object VatId
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(117)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(117)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Dodatkowy opis pozycji
        /// </summary>
        [DispId(126)]
        object Opis
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(126)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(126)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Termin dostawy
        /// </summary>
        [DispId(128)]
        object Termin
        {
            // A DateTime assigned here is packed into the VARIANT as a date.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(128)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(128)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Usuń pozycję
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(129)]
        void Usun();

        /// <summary>
        /// Unikalny identyfikator pozycji
        /// </summary>
        [DispId(130)]
        object Id
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(130)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }

        /// <summary>
        /// Określa czy pozycja została utworzona jako jednorazowa
        /// </summary>
        [DispId(132)]
        bool UslugaJednorazowa
        {
            // This is the only member here typed as bool rather than object, so it needs no
            // conversion, and it cannot be set through this interface.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(132)]
            get;
        }

        /// <summary>
        /// Nazwa usługi jednorazowej
        /// </summary>
        [DispId(133)]
        object UslJednNazwa
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(133)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(133)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Pole wlasne dodatkowej tabeli Uzytkownika, dolaczonej do Fakturysprzedazy
        /// </summary>
        [IndexerName("PoleWlasne")]
        [DispId(141)]
        object this[[In][MarshalAs(UnmanagedType.BStr)] string bstrNazwa]
        {
            // IndexerName exposes this indexer as PoleWlasne to other .NET languages. The field
            // name goes across as a BSTR, and the value goes across as a VARIANT in both
            // directions.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(141)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(141)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
    }
}
