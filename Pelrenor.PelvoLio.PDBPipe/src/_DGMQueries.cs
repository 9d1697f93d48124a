/*
 * Declares a dual COM collection interface for Query objects. It enumerates through the standard
 * DISPID -4 member, where the custom marshaler turns the COM enumerator into a .NET IEnumerator,
 * and changes contents through Append and Remove.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;

namespace Pelrenor.PelvoLio.PDBPipe
{
    /// <summary>
    /// The "new" GetEnumerator hides IEnumerable's so that the marshaler attribute applies. Remove
    /// takes its index as a VARIANT.
    /// </summary>
    [ComImport,
    TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden),
    Guid("ED5882C0-CDE7-11CF-B631-080036730002")]
    public interface _DGMQueries : IEnumerable
    {
        /// DISPID:    -4
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return:MarshalAsAttribute(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        new IEnumerator GetEnumerator();
        /// DISPID:    1610743811
        [DispId(1610743811)]
        void Append([In, MarshalAsAttribute(UnmanagedType.Interface)] Query pQuery);
        /// DISPID:    1610743812
        [DispId(1610743812)]
        void Remove([In, MarshalAsAttribute(UnmanagedType.Struct)] object index);
    }
}
