using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;

namespace Pelrenor.PelvoLio.PDBPipe
{
    /// <summary>
    /// A collection of FunctionParameter objects
    /// </summary>
    [ComImport, Guid("F543BED0-00E9-11D5-A3B4-080036872004"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    public interface _FunctionParameters : IEnumerable
    {
        #region IEnumerable Members

        /// <summary>
        /// Creates an enumerator capable of stepping the collection FunctionParameters objects.
        /// </summary>
        /// <returns>An IEnumerator object containing the FunctionParameter objects contained in the collection.</returns>
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        new IEnumerator GetEnumerator();

        #endregion

    }
}
