using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;

namespace Pelrenor.PelvoLio.PDBPipe
{
    /// <summary>
    /// Collection of sort criteria.
    /// </summary>
    [ComImport,
    Guid("781ADEE0-1D38-11D0-AB35-08003601B92F"),
    TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
    public interface _DGMSortCriteriaColl
    {

        /// <summary>
        /// Add the SortKey pSortCriteria to the collection.
        /// </summary>
        /// <param name="pSortCriteria">The SortKey to add to the collection.</param>
        [DispId(1610743810)]
        void Append([In, MarshalAsAttribute(UnmanagedType.Interface)] SortKey pSortCriteria);

        /// <summary>
        /// Removes an SortKey with the specified key from the Sort Criteria collection.
        /// </summary>
        /// <param name="WhichOne">The position of the Sort Criteria in the collection.</param>
        /// <param name="ppSortCriteria">The Sort Criteria at the specified key position.</param>
        [DispId(1610743811)]
        void Remove([In] int WhichOne, [MarshalAsAttribute(UnmanagedType.Interface)] out SortKey ppSortCriteria);
    }
}
