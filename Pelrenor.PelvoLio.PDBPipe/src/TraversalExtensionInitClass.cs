/*
 * Declares a creatable COM class that also implements _TraversalExtension. Its two extern bookmark
 * methods satisfy that interface and forward to the COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Pelrenor.PelvoLio.PDBPipe
{
    [ComImport,
    TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FHidden),
    Guid("097134B9-9D72-11D5-9283-0000E22B9EF0"),
    ClassInterface(ClassInterfaceType.None)]
    public class TraversalExtensionInitClass : _TraversalExtensionInit, TraversalExtensionInit, _TraversalExtension
    {
        #region TraversalExtensionInit Members
        /// <summary>
        /// Unlike TraversalExtensionClass, these declarations carry no DispId. _TraversalExtension
        /// declares these members as DispId 4 and 5.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetInputBookmarks([In, ComAliasName("Pelrenor.PelvoLio.PDBPipe.RAWBOOKMARK")] int lRawBookmark);

        /// <summary>
        /// The GRecordset is passed as a COM interface pointer next to the int raw bookmark.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetOutputBookmarks([In, MarshalAs(UnmanagedType.Interface)] GRecordset pGRecordset, [In, ComAliasName("Pelrenor.PelvoLio.PDBPipe.RAWBOOKMARK")] int lRawBookmark);
        #endregion
    }
}
