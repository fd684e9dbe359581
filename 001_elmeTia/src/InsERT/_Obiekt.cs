/*
 * Base COM interface with a single read-only Identyfikator at DispId 0, the default-value id,
 * which DefaultMember also marks as the default member for late-bound callers.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InsERT
{
    /// <summary>
    /// Interfejs podstawowy obiektu
    /// </summary>
    [Guid("BA076A35-78AF-4343-8511-14AEEAB126F9")]
    [TypeIdentifier]
    [DefaultMember("Identyfikator")]
    [ComImport]
    public interface _Obiekt : _GTA
    {
        /// <summary>
        /// Identyfikator
        /// </summary>
        [DispId(0)]
        object Identyfikator
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }
    }
}
