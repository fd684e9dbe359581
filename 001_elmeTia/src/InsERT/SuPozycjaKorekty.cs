/*
 * Declares the line item of a correcting document as a COM interface that mirrors the plain line
 * interface member for member, with the same DispIds, so late-bound code can treat both alike.
 * Accessors are bodiless InternalCalls forwarded over COM, and most values travel as VARIANTs
 * exposed as object. Unlike the plain line, it declares no Usun and no PoleWlasne indexer, so a
 * correction line cannot be removed or have its user fields reached through this type. Apart from
 * _GTA, the two interfaces share no declared base, so common code needs dynamic access or separate
 * overloads.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InsERT
{
    /// <summary>
    /// Pozycja na fakturze korygującej
    /// </summary>
    [Guid("142461EE-7492-411F-BD5F-E68C1DF84A84")]
    [TypeIdentifier]
    [ComImport]
    public interface SuPozycjaKorekty : _GTA
    {
        /// <summary>
        /// Numer pozycji (tylko do odczytu)
        /// </summary>
        [DispId(101)]
        object Lp
        {
            // This is read-only, as on the plain line, and the number arrives as an object that
            // has to be converted.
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
            // The product of a correction line can only be read here, not changed.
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
            // A direct unboxing cast fails unless the VARIANT held exactly the target type, so
            // read numbers with the Convert methods.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(110)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            // The assigned value is wrapped into a VARIANT and sent in one direction only, and
            // null becomes an empty VARIANT.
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
            // This uses the same VARIANT handling as IloscJm, for both get and set.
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
            // DispId 117 matches VatId on the plain line, so late-bound code that uses the id
            // reaches the same member on either type.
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
            // A DateTime assigned here crosses as a VARIANT date.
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
            // This is a plain bool, so it needs no conversion, and it has no setter.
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
            // Only the name can be set here, while whether the line is one-off stays read-only
            // through UslugaJednorazowa.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(133)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
    }
}
