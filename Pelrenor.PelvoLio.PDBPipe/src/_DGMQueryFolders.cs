using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;

namespace Pelrenor.PelvoLio.PDBPipe
{
    /// <summary>
    /// Collection of query folders.
    /// </summary>
    [ComImport,
    Guid("7BD2C6F3-4324-11D0-AB67-08003601B92F"),
    TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
    public interface _DGMQueryFolders : IEnumerable
    {
        #region IEnumerable
        /// <summary>
        /// returns an enumerator for all query folders.
        /// </summary>
        /// <returns>an IEnumerator object containing the query folders in the collection.</returns>

        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return:MarshalAsAttribute(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        new IEnumerator GetEnumerator();
        #endregion

        #region QueryFolder collection methods
        /// <summary>
        /// appends the query folder pQueryFolder to the collection.
        /// </summary>
        /// <param name="pQueryFolder">the QueryFolder to append to the collection.</param>
        [DispId(1610743811)]
        void Append([In, MarshalAsAttribute(UnmanagedType.Interface)] QueryFolder pQueryFolder);

        /// <summary>
        /// Removes a query folder from the collection.
        /// </summary>
        /// <param name="index">Index of the QueryFolder to remove from the collection.</param>
        [DispId(1610743812)]
        void Remove([In, MarshalAsAttribute(UnmanagedType.Struct)] object index);
        #endregion
    }
}
