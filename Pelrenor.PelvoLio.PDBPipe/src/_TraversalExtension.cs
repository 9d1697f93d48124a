/*
 * Declares the dual COM interface that both traversal extension classes implement: two bookmark
 * queries that return VARIANTs.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;

namespace Pelrenor.PelvoLio.PDBPipe
{
    [ComImport, Guid("09713449-9D72-11D5-9283-0000E22B9EF0"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FHidden)]
    public interface _TraversalExtension
    {
        /// <summary>
        /// lRawBookmark is an int tagged RAWBOOKMARK for the type library. The result arrives as a
        /// boxed object.
        /// </summary>
        [DispId(4)]
        [return:MarshalAsAttribute(UnmanagedType.Struct)]
        object GetInputBookmarks([In,ComAliasName("Pelrenor.PelvoLio.PDBPipe.RAWBOOKMARK")] int lRawBookmark);
        /// <summary>
        /// This also takes a GRecordset interface pointer alongside the raw bookmark.
        /// </summary>
        [DispId(5)]
        [return:MarshalAsAttribute(UnmanagedType.Struct)]
        object GetOutputBookmarks([In,MarshalAs(UnmanagedType.Interface)] GRecordset pGRecordset,[In,ComAliasName("Pelrenor.PelvoLio.PDBPipe.RAWBOOKMARK")] int lRawBookmark);
    }
}
