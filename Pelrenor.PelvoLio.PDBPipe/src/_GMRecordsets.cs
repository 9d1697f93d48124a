using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;


namespace Pelrenor.PelvoLio.PDBPipe
{
    /// <summary>
    /// The PelvoLio Recordset Collection
    /// </summary>
    [ComImport, Guid("097133FF-9D72-11D5-9283-0000E22B9EF0"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    public interface _GMRecordsets : GRecordsets
    {
        #region IEnumerable Members

        /// <summary>
        /// Returns an enumerator over the GRecordset objects in the collection.
        /// </summary>
        /// <returns>An IEnumerator object containing GRecordset objects.</returns>
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        new IEnumerator GetEnumerator();

        #endregion

        /// <summary>
        /// Add the GRecordset pObject to the collection.
        /// </summary>
        /// <param name="pObject">The GRecordset to add to the collection.</param>
        [DispId(3)]
        void Append([In, MarshalAsAttribute(UnmanagedType.Interface)] GRecordset pObject);

        /// <summary>
        /// Removes a GRecordset with the specified key from the recordset collection.
        /// </summary>
        /// <param name="vIndex">Index of the GRecordset to remove from the collection.</param>
        [DispId(4)]
        void Remove([In, MarshalAs(UnmanagedType.Struct)] object vIndex);
    }
}
