/*
 * Declares a COM-imported class whose methods have no managed body. The runtime forwards each call
 * to the COM object registered under the Guid. The DispId values fix the dispatch numbers that
 * late-bound callers use.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace Pelrenor.PelvoLio.PDBPipe
{
    /// <summary>
    /// function package providing text functions
    /// </summary>
    [ComImport,
    ClassInterface(ClassInterfaceType.None),
    DefaultMember("Value"),
    Guid("75AF7875-4EE9-11D5-A406-080036872004"),
    TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FHidden)]
    public class TextFunctionsClass : IGMCustomFunctionPackage, TextFunctions
    {
        /// <summary>
        /// The DispIds do not follow declaration order (Close is 9, Validate is 8). Renumbering any
        /// of them changes what late-bound callers reach.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        public virtual extern void MoveNext();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        public virtual extern void Reset();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        public virtual extern void Close();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        public virtual extern void Validate();

        /// <summary>
        /// ActiveFunctionIndex is passed by value. The result comes back as a VARIANT and arrives
        /// as a boxed object, so the caller must check its type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetFunctionDefinition([In] int ActiveFunctionIndex);
    }
}
