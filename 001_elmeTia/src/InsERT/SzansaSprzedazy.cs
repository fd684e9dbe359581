/*
 * Exposes a sales opportunity over COM, with a scenario and a stage read and written as plain
 * ints, a read-only linked offer, and Zapisz to store it. DefaultMember together with DispId 0
 * makes Identyfikator the object's default value for late-bound callers.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InsERT
{
    /// <summary>
    /// Szansa sprzedaży
    /// </summary>
    [Guid("DAAAD000-EA08-4B41-A3E4-4150983A54C7")]
    [TypeIdentifier]
    [DefaultMember("Identyfikator")]
    [ComImport]
    public interface SzansaSprzedazy : _Obiekt
    {
        /// <summary>
        /// Zapisuje szansę sprzedaży w bazie danych
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(61438)]
        void Zapisz();

        /// <summary>
        /// Identyfikator
        /// </summary>
        [DispId(0)]
        new object Identyfikator
        {
            // new hides _Obiekt.Identyfikator, and since both use DispId 0, IDispatch callers
            // reach the same member.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }

        /// <summary>
        /// Scenariusz
        /// </summary>
        [DispId(104)]
        int Scenariusz
        {
            // These int properties need no VARIANT conversion, unlike the object-typed ones.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(104)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(104)]
            [param: In]
            set;
        }

        /// <summary>
        /// Identyfikator etapu (scenariusza)
        /// </summary>
        [DispId(105)]
        int Etap
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(105)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(105)]
            [param: In]
            set;
        }

        /// <summary>
        /// Oferta sprzedaży do szansy sprzedaży
        /// </summary>
        [DispId(114)]
        Oferta Oferta
        {
            // The offer is returned as an interface pointer, so the caller gets an Oferta object
            // directly, and there is no setter for attaching another offer.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(114)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
