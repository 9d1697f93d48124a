using System;
using System.Reflection;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;

namespace Pelrenor.PelvoLio.PDBPipe
{
    /// <summary>
    /// Value List Filter
    /// </summary>
    [ComImport,
    Guid("C6430971-BD48-4A91-B264-3DD420A39A2C"),
    TypeLibType(TypeLibTypeFlags.FDual |
    TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FHidden),
    DefaultMember("InputRecordset")]
    public interface _DGMValueListFilter
    {
        /// <summary>
        /// allows the caller to preselect
        /// a set of records that this filter must consider valid.
        /// </summary>
        /// <param name="vBookmarks">the initial set of preselected record bookmarks.</param>
        [DispId(10),TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void SetInitialBookmarks([In, MarshalAs(UnmanagedType.Struct)] object vBookmarks);
    }
}
