/*
 * Declares a COM class that returns bookmark sets as VARIANTs for a raw bookmark. Both methods are
 * extern and forward to the COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Pelrenor.PelvoLio.PDBPipe
{
    /// <summary>
    /// The type library flags omit FCanCreate, unlike those on TraversalExtensionInitClass.
    /// </summary>
    [ComImport,
    ClassInterface(ClassInterfaceType.None),
    Guid("0971344A-9D72-11D5-9283-0000E22B9EF0"),
    TypeLibType(TypeLibTypeFlags.FHidden)]
    public class TraversalExtensionClass : _TraversalExtension, TraversalExtension
    {
        #region TraversalExtension Members
        /// <summary>
        /// lRawBookmark is a plain int. The RAWBOOKMARK alias only labels it in the type library.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetInputBookmarks([In, ComAliasName("Pelrenor.PelvoLio.PDBPipe.RAWBOOKMARK")] int lRawBookmark);

        /// <summary>
        /// This also takes a GRecordset, marshalled as a COM interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetOutputBookmarks([In, MarshalAs(UnmanagedType.Interface)] GRecordset pGRecordset, [In, ComAliasName("Pelrenor.PelvoLio.PDBPipe.RAWBOOKMARK")] int lRawBookmark);
        #endregion
    }
}
