/*
 * Declares a creatable COM class implementing IGMCustomPipeWrapper, whose single extern OnLoad
 * call is forwarded to the COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Pelrenor.PelvoLio.PDBPipe
{
    [ComImport,
    ClassInterface(ClassInterfaceType.None),
    Guid("B3AE0CDA-1AA5-4DC4-AA95-B9881806516A"),
    TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FHidden)]
    public class ValueListFilterWrapperClass : IGMCustomPipeWrapper, ValueListFilterWrapper
    {
        #region IGMCustomPipeWrapper Members

        /// <summary>
        /// pCustomPipe is marshalled as an IDispatch pointer, so its concrete type is not checked
        /// on the managed side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnLoad([In, MarshalAs(UnmanagedType.IDispatch)] object pCustomPipe);
        #endregion
    }
}
