using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Pelrenor.PelvoLio.PDBPipe
{
    /// <summary>
    /// Class that implements the value list filter pipe.
    /// </summary>
    [ComImport,
    ClassInterface(ClassInterfaceType.None),
    TypeLibType(TypeLibTypeFlags.FCanCreate),
    DefaultMember("InputRecordset"),
    Guid("82E7153B-89A7-49E7-8B9D-31E857413096")]
    public class ValueListFilterPipeClass : _DGMValueListFilter, ValueListFilterPipe
    {
        #region _DGMValueListFilter
        /// <summary>
        /// implements _DGMValueListFilter.SetInitialBookmarks
        /// </summary>
        /// <param name="vBookmarks">indices representing those records that should be
        ///    preselected for filtering.</param>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void SetInitialBookmarks([In, MarshalAs(UnmanagedType.Struct)] object vBookmarks);

        #endregion
    }
}
